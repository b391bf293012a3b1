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

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			this.Attach(component);
			component.Message("Awake");
			return component;
		}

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
			return null;
		}

		public void SendMessage(string methodName)
		{
			foreach (Component c in this.components.ToArray())
			{
				c.Message(methodName);
			}
		}

		private void Attach(Component component)
		{
			component.gameObject = this;
			this.components.Add(component);
		}
	}

	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return this.gameObject.transform; } }

		// The engine finds its messages by name, public or not.
		internal void Message(string methodName)
		{
			MethodInfo m = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null)
			{
				m.Invoke(this, null);
			}
		}
	}

	public class Transform : Component
	{
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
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
				if (!go.activeSelf)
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
				}
			}
		}
	}
}
