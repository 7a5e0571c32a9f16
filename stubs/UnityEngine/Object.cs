// Stand-in for the Unity engine (4.x API): objects, components and their hierarchy, called members only.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// Un objeto es verdadero mientras vive.
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		public static void Destroy(Object obj)
		{
			// In this stub this takes effect at once, while Unity destroys at the end of the
			// frame; a destroyed component also stays in its object's list here.
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				return;
			}
			GameObject.all.Remove(go);
			foreach (Component c in go.components)
			{
				c.destroyed = true;
			}
			foreach (GameObject child in GameObject.all.Where(g => g.transform.parent == go.transform).ToList())
			{
				Destroy(child);
			}
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public string tag;
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		internal bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// Any string works as a tag in this stub, while Unity throws for a tag that is not
			// defined in the project.
			return all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// In this stub Awake waits for the next PlayerLoop.Frame, while Unity calls it inside
			// AddComponent.
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// Este objeto y sus hijos activos, en profundidad.
		private IEnumerable<Component> InChildren()
		{
			return components.Concat(all.Where(g => g.transform.parent == transform && g.activeInHierarchy).SelectMany(g => g.InChildren()));
		}

		public Component GetComponentInChildren(Type type)
		{
			return InChildren().FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return GetComponentInChildren(typeof(T)) as T;
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return InChildren().OfType<T>().ToArray();
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }

		public override string name
		{
			get { return gameObject.name; }
		}

		public Component GetComponentInChildren(Type type)
		{
			return gameObject.GetComponentInChildren(type);
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return gameObject.GetComponentsInChildren<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour
	{
	}
}
