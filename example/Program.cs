// Plays the Unity host's part for the game's scripts: it builds the scenes they expect (Scenes.cs),
// runs the frames, takes typed commands and prints the screen as text.
using System;
using UnityEngine;

public static partial class Program
{
	public static void Main ()
	{
		Start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Command (line);
	}
	
	// A 1280x720 screen with the mouse at its centre, on the menu.
	public static void Start ()
	{
		Screen.width = 1280;
		Screen.height = 720;
		Input.mousePosition = new Vector3 (640f, 360f, 0f);
		Engine.quit = false;
		Load (0);
	}
	
	public static void Command (string line)
	{
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return;
		switch (word[0])
		{
			case "mouse":
				Input.mousePosition = new Vector3 (float.Parse (word[1]), float.Parse (word[2]), 0f);
				break;
			case "click":
				Frame (new Vector3 (float.Parse (word[1]), float.Parse (word[2]), 0f));
				break;
			case "frames":
				for (int n = int.Parse (word[1]); n > 0 && !Engine.quit; n--)
					Frame (null);
				break;
			case "show":
				Show ();
				break;
			default:
				Console.WriteLine ("commands: mouse X Y, click X Y, frames N, show");
				break;
		}
	}
	
	static void Frame (Vector3? click)
	{
		Engine.Frame (click);
		if (Engine.levelToLoad >= 0)
			Load (Engine.levelToLoad);
	}
	
	static void Show ()
	{
		foreach (GameObject o in Engine.objects)
		{
			string line = o.name + " " + o.transform.position;
			if (o.transform.eulerAngles.magnitude > 0f)
				line += " rotation " + o.transform.eulerAngles;
			if (o.renderer != null)
				line += (o.renderer.enabled ? " shown " : " hidden ") + o.renderer.material?.name;
			if (o.GetComponent<Rigidbody> () != null)
				line += o.GetComponent<Rigidbody> ().isKinematic ? " kinematic" : " limp";
			if (o.GetComponent<GUITexture> () != null)
				line += " texture " + o.GetComponent<GUITexture> ().texture?.name;
			Console.WriteLine (line);
		}
		foreach ((string kind, Rect rect, string content) in Engine.drawn)
			Console.WriteLine ("gui " + kind + " " + rect + " " + content);
	}
}
