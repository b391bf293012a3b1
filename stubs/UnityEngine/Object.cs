// Stand-in for the game engine's object model (not the engine): GameObjects made in code, their
// components, and the messages (Awake, Start, Update, SendMessage) the engine sends them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				GameObject.live.Remove(go);
			}
		}

		// A copy of a GameObject with its children and the types of their components (each new,
		// Awake sent once the copy is whole); a copy of a prefab's object answers as the prefab.
		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			if (go == null)
			{
				throw new NotSupportedException("only GameObjects are copied");
			}
			List<Component> made = new List<Component>();
			GameObject copy = go.Copy(go.name + "(Clone)", made);
			foreach (Component c in made)
			{
				c.Message("Awake");
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject() : this("GameObject")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			this.transform = new Transform();
			this.Attach(this.transform);
			live.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return this.active; } }

		public void SetActive(bool value)
		{
			this.active = value;
		}

		public bool activeInHierarchy
		{
			get
			{
				return this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);
			}
		}

		// Made by the resource loader for a prefab: a child or UI component it lacks is made empty
		// when asked for, as the prefab would have held it.
		internal bool fromPrefab;

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)this.AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			this.Attach(component);
			component.Message("Awake");
			return component;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in this.components)
			{
				if (c.GetType().Name == type)
				{
					return c;
				}
			}
			if (!this.fromPrefab)
			{
				return null;
			}
			Type found = Component.FindType(type);
			return found == null ? null : this.AddComponent(found);
		}

		// On a prefab object, a missing component asked for by an interface (IXUILabel) is made
		// from the component class of the same name without its "I" (XUILabel).
		public T GetComponent<T>() where T : class
		{
			foreach (Component c in this.components)
			{
				T t = c as T;
				if (t != null)
				{
					return t;
				}
			}
			if (!this.fromPrefab)
			{
				return null;
			}
			Type wanted = typeof(T);
			Type found = wanted.IsInterface ? (Component.FindType(wanted.Name.Substring(1)) ?? Component.FindImplementation(wanted)) : (typeof(Component).IsAssignableFrom(wanted) && !wanted.IsAbstract ? wanted : null);
			if (found == null || !wanted.IsAssignableFrom(found))
			{
				return null;
			}
			return this.AddComponent(found) as T;
		}

		public void SendMessage(string methodName)
		{
			foreach (Component c in this.components.ToArray())
			{
				c.Message(methodName);
			}
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in this.components.ToArray())
			{
				c.Message(methodName, value);
			}
		}

		private void Attach(Component component)
		{
			component.gameObject = this;
			this.components.Add(component);
		}

		internal void Collect<T>(List<T> found, bool includeInactive) where T : class
		{
			if (!includeInactive && !this.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in this.components)
			{
				T t = c as T;
				if (t != null)
				{
					found.Add(t);
				}
			}
			for (int i = 0; i < this.transform.childCount; i++)
			{
				this.transform.GetChild(i).gameObject.Collect(found, includeInactive);
			}
		}

		internal GameObject Copy(string copyName, List<Component> made)
		{
			GameObject copy = new GameObject(copyName);
			copy.active = this.active;
			copy.fromPrefab = this.fromPrefab;
			copy.transform.localPosition = this.transform.localPosition;
			foreach (Component c in this.components)
			{
				if (c is Transform)
				{
					continue;
				}
				Component added = (Component)Activator.CreateInstance(c.GetType());
				copy.Attach(added);
				made.Add(added);
			}
			for (int i = 0; i < this.transform.childCount; i++)
			{
				GameObject child = this.transform.GetChild(i).gameObject;
				child.Copy(child.name, made).transform.SetParent(copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return this.gameObject.transform; } }

		// A component is named as its GameObject.
		public new string name
		{
			get { return this.gameObject.name; }
			set { this.gameObject.name = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return this.gameObject.GetComponent<T>();
		}

		public Component GetComponent(string type)
		{
			return this.gameObject.GetComponent(type);
		}

		public void SendMessage(string methodName)
		{
			this.gameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			this.gameObject.SendMessage(methodName, value);
		}

		// The components of the type that this object and those below it hold; none is made.
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : class
		{
			List<T> found = new List<T>();
			this.gameObject.Collect(found, includeInactive);
			return found.ToArray();
		}

		internal static Type FindType(string name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				foreach (Type type in assembly.GetTypes())
				{
					if (type.Name == name && typeof(Component).IsAssignableFrom(type))
					{
						return type;
					}
				}
			}
			return null;
		}

		// The component class that implements an interface, when none bears its name.
		internal static Type FindImplementation(Type wanted)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				foreach (Type type in assembly.GetTypes())
				{
					if (!type.IsAbstract && wanted.IsAssignableFrom(type) && typeof(Component).IsAssignableFrom(type))
					{
						return type;
					}
				}
			}
			return null;
		}

		// The engine finds its messages by name, public or not.
		internal void Message(string methodName)
		{
			MethodInfo m = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null)
			{
				m.Invoke(this, null);
			}
		}

		// A message with one argument goes to the method of that name that takes one parameter.
		internal void Message(string methodName, object value)
		{
			foreach (MethodInfo m in this.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (m.Name == methodName && ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value)))
				{
					m.Invoke(this, new object[] { value });
					return;
				}
			}
		}
	}

	public class Transform : Component
	{
		private readonly List<Transform> children = new List<Transform>();

		private Transform _parent;

		public Transform parent
		{
			get { return this._parent; }
			set { this.SetParent(value); }
		}

		public Vector3 localPosition { get; set; }

		// The topmost parent, or this transform when it has none.
		public Transform root
		{
			get { return this._parent == null ? this : this._parent.root; }
		}

		public int childCount
		{
			get { return this.children.Count; }
		}

		public Transform GetChild(int index)
		{
			return this.children[index];
		}

		public void SetParent(Transform newParent)
		{
			if (this._parent != null)
			{
				this._parent.children.Remove(this);
			}
			this._parent = newParent;
			if (newParent != null)
			{
				newParent.children.Add(this);
			}
		}

		// A path of child names separated by '/'.
		public Transform Find(string path)
		{
			Transform current = this;
			foreach (string name in path.Split('/'))
			{
				Transform next = current.children.Find(t => t.gameObject.name == name);
				if (next == null && this.gameObject.fromPrefab)
				{
					GameObject child = new GameObject(name);
					child.fromPrefab = true;
					child.transform.SetParent(current);
					next = child.transform;
				}
				if (next == null)
				{
					return null;
				}
				current = next;
			}
			return current;
		}

		public Vector3 localScale { get; set; } = Vector3.one;

		// The position in the world: the parents' positions added up (nothing here rotates or scales).
		public Vector3 position
		{
			get
			{
				Vector3 up = this._parent == null ? Vector3.zero : this._parent.position;
				return new Vector3(up.x + this.localPosition.x, up.y + this.localPosition.y, up.z + this.localPosition.z);
			}
			set
			{
				Vector3 up = this._parent == null ? Vector3.zero : this._parent.position;
				this.localPosition = new Vector3(value.x - up.x, value.y - up.y, value.z - up.z);
			}
		}

		// The rotation as angles in degrees about x, y and z.
		public Vector3 localEulerAngles { get; set; }

		// The direction the object faces (its z axis) in the world: its rotation turned by its parents'.
		public Vector3 forward
		{
			get
			{
				Vector3 direction = Vector3.forward;
				for (Transform t = this; t != null; t = t._parent)
				{
					direction = t.localRotation * direction;
				}
				return direction;
			}
		}

		// The same rotation as localEulerAngles.
		public Quaternion localRotation
		{
			get { return Quaternion.Euler(this.localEulerAngles); }
			set { this.localEulerAngles = value.eulerAngles; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		private readonly List<System.Collections.IEnumerator> coroutines = new List<System.Collections.IEnumerator>();

		// Runs the routine to its first yield now, then one step a frame after Update, as the
		// engine does for a routine that yields null.
		public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				this.coroutines.Add(routine);
			}
			return new Coroutine();
		}

		internal void StepCoroutines()
		{
			foreach (System.Collections.IEnumerator routine in this.coroutines.ToArray())
			{
				if (!routine.MoveNext())
				{
					this.coroutines.Remove(routine);
				}
			}
		}
	}

	public class Coroutine
	{
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }

		private static readonly DateTime startup = System.Diagnostics.Process.GetCurrentProcess().StartTime;

		// Real seconds since the program started, whatever the frames do.
		public static float realtimeSinceStartup
		{
			get { return (float)(DateTime.Now - Time.startup).TotalSeconds; }
		}
	}

	/// <summary>
	/// The engine's frame loop: what the engine does once a frame for every live, active GameObject
	/// (Start before a component's first Update, then Update).
	/// </summary>
	public static class EngineLoop
	{
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.frameCount++;
			foreach (GameObject go in GameObject.live.ToArray())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				foreach (Component c in go.components.ToArray())
				{
					Behaviour b = c as Behaviour;
					if (b == null || !b.enabled)
					{
						continue;
					}
					if (!c.started)
					{
						c.started = true;
						c.Message("Start");
					}
					c.Message("Update");
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null)
					{
						mb.StepCoroutines();
					}
				}
			}
		}
	}
}
