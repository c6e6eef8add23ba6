// Stand-in for the Unity engine: objects and game objects, with only the members that the
// scripts and the example host call. It renders nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		
		// The clone gets its own components and children, and is live; given a component, the
		// same component of the clone is returned.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = source.Clone ();
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			if (original is Component)
				return clone.components[source.components.IndexOf ((Component)original)];
			return clone;
		}
		
		// The object leaves the scene at the end of the frame once that much time has passed.
		public static void Destroy (Object obj, float t = 0f)
		{
			Engine.Destroy ((GameObject)obj, t);
		}
	}
	
	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;
		
		// A new object is live: it is in the scene until it is destroyed.
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}
		
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		
		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		
		public Component GetComponent (Type type)
		{
			return components.Find (c => type.IsInstanceOfType (c));
		}
		
		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type);
		}
		
		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}
		
		public Component[] GetComponentsInChildren (Type type)
		{
			List<Component> found = components.FindAll (c => type.IsInstanceOfType (c));
			foreach (Transform child in transform.children)
				found.AddRange (child.gameObject.GetComponentsInChildren (type));
			return found.ToArray ();
		}
		
		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name);
		}
		
		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.Find (o => o.tag == tag);
		}
		
		internal GameObject Clone ()
		{
			GameObject clone = new GameObject (name);
			clone.tag = tag;
			clone.transform.position = transform.position;
			clone.transform.localScale = transform.localScale;
			clone.transform.eulerAngles = transform.eulerAngles;
			foreach (Component component in components)
			{
				if (component is Transform)
					continue;
				Component copy = component.Copy ();
				copy.gameObject = clone;
				clone.components.Add (copy);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Clone ().transform.parent = clone.transform;
			return clone;
		}
	}
}
