// A plain stand-in for the Unity engine (which no registry serves and which cannot run here):
// the calls a host makes to load a level, run its frames with the keys it sets, click an object
// and read what was drawn and played. Physics is boxes only: gravity, resting, touching.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public class Repeat
		{
			public MonoBehaviour script;
			public string method;
			public float next;
			public float rate;
		}

		public static Action<int> build;
		public static List<GameObject> objects = new List<GameObject>();
		public static List<Repeat> repeats = new List<Repeat>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();
		public static List<string> drawn = new List<string>();
		public static List<string> played = new List<string>();
		public static bool quit;
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		public static void Send(GameObject obj, string message, params object[] args)
		{
			foreach (Component component in obj.components.ToArray())
			{
				// GetMethod without flags finds only public methods, unlike Unity, which also
				// calls private Start, Update and other message methods.
				MethodInfo method = component.GetType().GetMethod(message);
				if (!obj.destroyed && method != null && method.GetParameters().Length == args.Length)
					method.Invoke(component, args);
			}
		}

		public static void Load(int level)
		{
			objects.Clear();
			repeats.Clear();
			contacts.Clear();
			drawn.Clear();
			Application.loadedLevel = level;
			Application.levelToLoad = -1;
			build(level);
			foreach (GameObject obj in objects.ToArray())
				Send(obj, "Main");
		}

		public static void Click(string name)
		{
			GameObject obj = objects.Find(o => o.name == name && o.GetComponent<Collider>() != null);
			if (obj != null)
				Send(obj, "OnMouseDown");
		}

		public static void Frame(params KeyCode[] held)
		{
			lastKeys = keys;
			keys = new HashSet<KeyCode>(held);
			drawn.Clear();
			foreach (GameObject obj in objects.ToArray())
			{
				if (!obj.started)
				{
					obj.started = true;
					Send(obj, "Start");
				}
			}
			Physics();
			foreach (GameObject obj in objects.ToArray())
			{
				if (obj.started)
					Send(obj, "Update");
			}
			Time.time += Time.deltaTime;
			foreach (Repeat repeat in repeats.ToArray())
			{
				if (!repeat.script.gameObject.destroyed && repeat.next <= Time.time + 0.001f)
				{
					repeat.next += repeat.rate;
					repeat.script.GetType().GetMethod(repeat.method).Invoke(repeat.script, null);
				}
			}
			foreach (GameObject obj in objects.ToArray())
			{
				if (obj.GetComponent<Renderer>() != null)
				{
					bool visible = InView(obj.transform.position);
					if (obj.visible && !visible)
						Send(obj, "OnBecameInvisible");
					obj.visible = visible;
				}
			}
			foreach (GameObject obj in objects.ToArray())
				Send(obj, "OnGUI");
			objects.RemoveAll(o => o.destroyed);
			repeats.RemoveAll(r => r.script.gameObject.destroyed);
			contacts.RemoveWhere(c => c.Item1.gameObject.destroyed || c.Item2.gameObject.destroyed);
			if (Application.levelToLoad >= 0)
				Load(Application.levelToLoad);
		}

		public static bool InView(Vector3 position)
		{
			Camera camera = Camera.main;
			Vector3 corner = camera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
			Vector3 center = camera.transform.position;
			return Math.Abs(position.x - center.x) <= corner.x - center.x && Math.Abs(position.y - center.y) <= corner.y - center.y;
		}

		static bool Touching(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position;
			return Math.Abs(d.x) <= (a.size.x + b.size.x) / 2 + 0.001f && Math.Abs(d.y) <= (a.size.y + b.size.y) / 2 + 0.001f;
		}

		static void Physics()
		{
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject obj in objects)
			{
				if (!obj.destroyed && obj.GetComponent<Collider>() != null)
					colliders.Add(obj.GetComponent<Collider>());
			}
			foreach (GameObject obj in objects.ToArray())
			{
				Rigidbody body = obj.GetComponent<Rigidbody>();
				if (body == null || obj.destroyed)
					continue;
				if (body.useGravity)
					body.velocity.y -= 9.81f * Time.deltaTime;
				Vector3 before = obj.transform.position;
				obj.transform.position = before + body.velocity * Time.deltaTime;
				Collider box = obj.GetComponent<Collider>();
				if (box == null || box.isTrigger || body.velocity.y > 0)
					continue;
				foreach (Collider other in colliders)
				{
					float top = other.transform.position.y + other.size.y / 2;
					if (other != box && !other.isTrigger && Touching(box, other) && before.y - box.size.y / 2 >= top - 0.01f)
					{
						Vector3 rest = obj.transform.position;
						rest.y = top + box.size.y / 2;
						obj.transform.position = rest;
						body.velocity.y = 0;
					}
				}
			}
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i];
					Collider b = colliders[j];
					bool touching = Touching(a, b);
					bool trigger = a.isTrigger || b.isTrigger;
					// Any two touching colliders raise these messages here, with or without a
					// Rigidbody, while Unity needs a Rigidbody on one of them.
					if (touching && contacts.Add((a, b)))
					{
						if (trigger)
						{
							Send(a.gameObject, "OnTriggerEnter", b);
							Send(b.gameObject, "OnTriggerEnter", a);
						}
						else
						{
							Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
							Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
						}
					}
					else if (!touching && contacts.Remove((a, b)) && !trigger)
					{
						Send(a.gameObject, "OnCollisionExit", new Collision { gameObject = b.gameObject });
						Send(b.gameObject, "OnCollisionExit", new Collision { gameObject = a.gameObject });
					}
				}
			}
		}
	}
}
