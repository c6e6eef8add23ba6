// Stand-in for the Unity engine: the frame loop and the scene, the host's side that Unity keeps
// from the scripting API. The example host builds its scenes into it and runs its frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		// Every frame takes the same time.
		const double frameTime = 1.0 / 60.0;
		
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static readonly List<(string kind, Rect rect, string content)> drawn = new List<(string, Rect, string)> ();
		public static int levelToLoad = -1;
		public static bool quit;
		static Vector3? click;
		static double time;
		static readonly Dictionary<GameObject, double> doomed = new Dictionary<GameObject, double> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		
		public static void Clear ()
		{
			objects.Clear ();
			drawn.Clear ();
			doomed.Clear ();
			touching.Clear ();
			levelToLoad = -1;
		}
		
		// Start once before a script's first Update, then Update, LateUpdate and OnGUI, with the
		// click in GUI points (y down); then the boxes that began to overlap; then what was
		// destroyed leaves.
		public static void Frame (Vector3? clickAt)
		{
			click = clickAt;
			drawn.Clear ();
			List<MonoBehaviour> scripts = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour script in scripts.Where (s => !s.started))
			{
				script.started = true;
				script.Send ("Start");
			}
			foreach (string message in new[] { "Update", "LateUpdate", "OnGUI" })
				foreach (MonoBehaviour script in scripts)
					script.Send (message);
			Touch ();
			time += frameTime;
			foreach (GameObject o in doomed.Where (d => d.Value <= time).Select (d => d.Key).ToList ())
				Remove (o);
		}
		
		internal static bool Draw (string kind, Rect rect, string content)
		{
			drawn.Add ((kind, rect, content));
			return click.HasValue && click.Value.x >= rect.x && click.Value.x < rect.x + rect.width
				&& click.Value.y >= rect.y && click.Value.y < rect.y + rect.height;
		}
		
		internal static void Destroy (GameObject o, float t)
		{
			doomed[o] = time + t;
		}
		
		static void Remove (GameObject o)
		{
			objects.Remove (o);
			doomed.Remove (o);
			foreach (Transform child in o.transform.children)
				Remove (child.gameObject);
		}
		
		// Boxes are position ± localScale / 2. A pair that begins to overlap gets OnTriggerEnter
		// when either collider is a trigger, else OnCollisionEnter.
		static void Touch ()
		{
			List<Collider> colliders = objects.Select (o => o.collider).Where (c => c != null).ToList ();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i];
					Collider b = colliders[j];
					if (!Overlap (a.transform, b.transform))
						continue;
					now.Add ((a, b));
					if (touching.Contains ((a, b)))
						continue;
					if (a.isTrigger || b.isTrigger)
					{
						Send (a.gameObject, "OnTriggerEnter", b);
						Send (b.gameObject, "OnTriggerEnter", a);
					}
					else
					{
						Send (a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
						Send (b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			}
			touching = now;
		}
		
		static bool Overlap (Transform a, Transform b)
		{
			Vector3 d = a.position - b.position;
			Vector3 size = (a.localScale + b.localScale) * 0.5f;
			return Math.Abs (d.x) < size.x && Math.Abs (d.y) < size.y && Math.Abs (d.z) < size.z;
		}
		
		static void Send (GameObject o, string message, object arg)
		{
			foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour> ().ToList ())
				script.Send (message, arg);
		}
	}
}
