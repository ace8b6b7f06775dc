// A plain stand-in for the Unity engine (which no registry serves and which cannot run here):
// the objects and components that the scripts call, and nothing more.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = original as GameObject ?? ((Component)original).gameObject;
			GameObject to = new GameObject(from.name);
			to.tag = from.tag;
			to.components.Clear();
			foreach (Component component in from.components)
			{
				Component copy = (Component)component.MemberwiseClone();
				copy.gameObject = to;
				to.components.Add(copy);
			}
			foreach (Component copy in to.components)
			{
				for (Type type = copy.GetType(); type != null; type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						int index = from.components.IndexOf(field.GetValue(copy) as Component);
						if (index >= 0)
							field.SetValue(copy, to.components[index]);
					}
				}
			}
			to.transform.position = position;
			to.transform.rotation = rotation;
			Host.objects.Add(to);
			Host.Send(to, "Main");
			if (original is GameObject)
				return to;
			return to.components[from.components.IndexOf((Component)original)];
		}

		/// <summary>
		/// Only sets a flag, and the cast makes a component argument throw InvalidCastException;
		/// Unity's Destroy removes the object or component itself at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj).destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public List<Component> components = new List<Component>();
		public bool destroyed;
		public bool started;
		public bool visible;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.GetComponent<Rigidbody>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.repeats.Add(new Host.Repeat { script = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}
	}

	public class Transform : Component
	{
		Vector3 local;
		Transform parentTransform;
		public Quaternion rotation;

		/// <summary>
		/// Adds only the parent's world position and ignores the parent's rotation and scale, which
		/// Unity's Transform applies.
		/// </summary>
		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true;

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * (0.02f / mass);
		}
	}

	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Renderer : Component
	{
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			// Returns the camera of the first listed object that has one, whatever its tag; Unity
			// picks an enabled camera tagged MainCamera.
			get
			{
				foreach (GameObject obj in Host.objects)
				{
					if (obj.GetComponent<Camera>() != null)
						return obj.GetComponent<Camera>();
				}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float aspect = (float)Screen.width / Screen.height;
			Vector3 center = transform.position;
			return new Vector3(center.x + (position.x / Screen.width * 2 - 1) * orthographicSize * aspect, center.y + (position.y / Screen.height * 2 - 1) * orthographicSize, position.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Host.played.Add(gameObject.name);
		}
	}

	public class Animator : Behaviour
	{
		/// <summary>
		/// Records the parameter name and value as text for the tests instead of driving an
		/// animation.
		/// </summary>
		public void SetInteger(string name, int value)
		{
			Host.drawn.Add(name + " " + value);
		}
	}

	public class Texture : Object
	{
	}

	public class GUISkin : Object
	{
	}
}
