/*
 * Draws the meter image centred around half the screen width, plus a heart image shifted 5 pixels
 * per unit of the sword's TotalMeter, so the heart slides with the meter.
 */
using UnityEngine;

[System.Serializable]
public class customCursor : MonoBehaviour {

	public Texture meter;
	public Texture heart ;

	private float x = Screen.width/2;
	private float y = Screen.height/2;
	private float sizeX = 467 ; 
	public swordScript swordScript ;
	public GameObject sword;
	
	public void Start () {
		sword = GameObject.Find("sword");
		swordScript = (swordScript)sword.GetComponent("swordScript");
	}
	
	public void OnGUI () {
		
		int TM = swordScript.TotalMeter;
		// Example: on a 1024-wide screen x is 512, so TotalMeter 0 puts the heart at 301 and
		// TotalMeter -4 puts it at 281.
		float heartX = (x - 211) + (TM * 5);
		
		GUI.Label (new Rect (x-sizeX/2,465,sizeX,108),meter);
		GUI.DrawTexture(new Rect(heartX, 483, 423, 77.2f), heart);
	}
}
