/*
 * Draws one textured button each GUI pass using the skin's "PlayButton" style, and only logs
 * "pressed" when it is clicked.
 */
using UnityEngine;

[System.Serializable]
public class UserInterface : MonoBehaviour {
	public GUISkin customSkin;
	
	public float startX;
	public float startY;
	public float sizeX;
	public float sizeY;
	
	public Texture2D playButton;
	public void Start () {
		
	}
	
	public void Update () {
		
	}
	
	public void OnGUI () {
		// Assigning GUI.skin here makes the skin apply to the GUI calls that follow in this pass.
		GUI.skin = customSkin;
		
		if(GUI.Button(new Rect(startX, startY, sizeX, sizeY), playButton, GUI.skin.GetStyle("PlayButton"))) {
			print("pressed");
		}
	}
}
