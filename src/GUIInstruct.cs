using UnityEngine;

[System.Serializable]
public class GUIInstruct : MonoBehaviour
{
	public float x;
	public float y;
	public float sizeX;
	public float sizeY;
	public GUIStyle myGuiStyle;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnGUI()
	{		
		// The rectangle is in fixed screen pixels and does not scale with resolution; the label is
		// empty, so myGuiStyle supplies the look.
		if(GUI.Button(new Rect(312f, 490f, 132f, 55f), "" , myGuiStyle))
		{
			// Scene index 0 in the build settings is the one loaded here.
			Application.LoadLevel(0);
			
		}
	}
}
