// Stand-in for the Unity engine: the components that the scripts and the example host use, with
// only the members that they call. There is no physics beyond the box overlap in Engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject;
		
		public override string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		
		public Component GetComponent (Type type)
		{
			return gameObject.GetComponent (type);
		}
		
		internal virtual Component Copy ()
		{
			return (Component)MemberwiseClone ();
		}
	}
	
	// Children keep their offset from the parent, so they move with it; rotation and scale are
	// not handed down.
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		public Vector3 eulerAngles;
		
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = world;
			}
		}
		
		public Transform FindChild (string name)
		{
			return children.Find (c => c.name == name);
		}
	}
	
	public class MonoBehaviour : Component
	{
		internal bool started;
		
		public static void print (object message)
		{
			Debug.Log (message);
		}
		
		// The engine calls its messages by name, private or public, when the script has them.
		internal void Send (string message, params object[] args)
		{
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && method.GetParameters ().Length == args.Length)
				method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
		
		internal override Component Copy ()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy ();
			copy.started = false;
			return copy;
		}
	}
	
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}
	
	public class Collider : Component
	{
		public bool isTrigger;
	}
	
	public class Rigidbody : Component
	{
		public bool isKinematic;
	}
	
	public class GUITexture : Component
	{
		public Texture texture;
	}
	
	public class Collision
	{
		public GameObject gameObject;
	}
	
	public class Camera : Component
	{
		public float fieldOfView = 60f;
		
		public static Camera main
		{
			get { return GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> (); }
		}
		
		// A perspective camera looking down z: the ray leaves its position through the pixel.
		public Ray ScreenPointToRay (Vector3 pixel)
		{
			float height = (float)Math.Tan (fieldOfView * Math.PI / 360.0);
			float width = height * Screen.width / Screen.height;
			Vector3 direction = new Vector3 ((2f * pixel.x / Screen.width - 1f) * width, (2f * pixel.y / Screen.height - 1f) * height, 1f);
			return new Ray (transform.position, direction);
		}
	}
}
