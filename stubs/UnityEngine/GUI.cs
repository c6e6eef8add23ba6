// Stand-in for the Unity engine: the immediate GUI, screen, input and application calls that the
// scripts make. What a frame draws is kept for the host to print; nothing is rendered.
using System;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin = new GUISkin ();
		
		public static bool Button (Rect position, string text)
		{
			return Engine.Draw ("button", position, "\"" + text + "\"");
		}
		
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			return Engine.Draw ("button", position, "\"" + text + "\" style " + style.name);
		}
		
		public static bool Button (Rect position, Texture image, GUIStyle style)
		{
			return Engine.Draw ("button", position, "texture " + image.name + " style " + style.name);
		}
		
		public static void Label (Rect position, Texture image)
		{
			Engine.Draw ("label", position, "texture " + image.name);
		}
		
		public static void DrawTexture (Rect position, Texture image)
		{
			Engine.Draw ("image", position, "texture " + image.name);
		}
	}
	
	public class GUIStyle
	{
		public string name;
	}
	
	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
		
		public GUIStyle GetStyle (string styleName)
		{
			return Array.Find (customStyles, s => s.name == styleName);
		}
	}
	
	public static class Application
	{
		public static void LoadLevel (int index)
		{
			Engine.levelToLoad = index;
		}
		
		public static void Quit ()
		{
			Engine.quit = true;
		}
	}
	
	/// <summary>
	/// Settable fields here, so the host can set the screen size and the mouse; in Unity,
	/// Screen.width, Screen.height and Input.mousePosition are read-only.
	/// </summary>
	public static class Screen
	{
		public static int width;
		public static int height;
	}
	
	public static class Input
	{
		public static Vector3 mousePosition;
	}
	
	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}
