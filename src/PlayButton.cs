/*
 * Draws two styled buttons. The one placed at 60% and 54% of the screen size loads scene index 3,
 * and the one at fixed pixel coordinates loads scene index 2.
 */
using UnityEngine;

[System.Serializable]
public class PlayButton : MonoBehaviour {
	public float x;
	public float y;
	public float sizeX;
	public float sizeY;
	public GUIStyle myStyle;
	public void Start () {
		print(Screen.width + " " + Screen.height);
	}
	
	public void Update () {
	}
	
	public void OnGUI () {
		// GUI.Button returns true only on the GUI event that completes the click.
		if(GUI.Button(new Rect(Screen.width * 0.6f,Screen.height * 0.54f, 267, 73), "", myStyle)){
			Application.LoadLevel(3);
		}
		if(GUI.Button(new Rect(429,418, 265, 73), "", myStyle)){
			Application.LoadLevel(2);
		}
	}
}
