/*
 * Each frame, shows a texture from numbers for the sword's TotalMeter: index 10 for zero, 10 plus
 * the value when positive, and the magnitude when negative.
 */
using UnityEngine;

[System.Serializable]
public class NumbersForMeter : MonoBehaviour {
	
	public Texture2D[] numbers;
	public swordScript swordScript;
	public GameObject sword;
	public GUITexture displaid;
	
	public void Start () {
		sword = GameObject.Find("sword");
		swordScript = (swordScript)sword.GetComponent("swordScript");
	}
	

	public void Update () {
		if(swordScript.TotalMeter==0){
			displaid.texture = numbers[10];
		}else if(swordScript.TotalMeter>0){
			// For example, TotalMeter 3 shows numbers[13] and -4 shows numbers[4]. The array must
			// be longer than the largest meter value plus 10.
			displaid.texture = numbers[swordScript.TotalMeter + 10];
		}else if(swordScript.TotalMeter<0){
			displaid.texture = numbers[swordScript.TotalMeter * -1];
		}
	}
}
