/*
 * Each frame, reads TotalMeter from the scene's sword object and swaps this renderer's material:
 * neutral at zero, bad below zero, good above.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundChanger : MonoBehaviour
{
	public Material goodBackground;
	public Material neutralBackground;
	public Material badBackground;
	
	public swordScript swordScript;
	public GameObject sword;
	
	// Use this for initialization
	void Start ()
	{
		sword = GameObject.Find ("sword");
		swordScript = (swordScript)sword.GetComponent("swordScript");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// At most one test holds per frame, so for example a TotalMeter of -3 selects
		// badBackground.
		if(this.swordScript.TotalMeter == 0)
			renderer.material = neutralBackground;
		if(this.swordScript.TotalMeter < 0)
			renderer.material = badBackground;
		if(this.swordScript.TotalMeter > 0)
			renderer.material = goodBackground;
	}
}
