// Stand-in for the Unity engine (not rebuilt): objects found by name, their components and the
// engine messages that reach private methods by reflection. No transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Only a component is destroyed, and at once; Unity also destroys a whole GameObject and
		/// delays destruction until after the current frame's updates.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Component c = obj as Component;
			if (c == null || c.destroyed) return;
			c.destroyed = true;
			c.gameObject.components.Remove(c);
			if (c is Behaviour b && b.enabled) Engine.Call(b, "OnDisable");
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}

		public T GetComponent<T>() { return GetComponents<T>().FirstOrDefault(); }

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>Calls the method on every behaviour here; one without parameters is called without the value.</summary>
		public void SendMessage(string method, object value = null)
		{
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) Engine.Call(b, method, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public override string ToString() { return GetType().Name; }
	}

	public class Behaviour : Component
	{
		bool on = true;
		internal bool started;

		public bool enabled
		{
			get { return on; }
			set
			{
				// Turning a behaviour off calls OnDisable, but turning it on calls no OnEnable,
				// which Unity would call.
				if (on && !value) Engine.Call(this, "OnDisable");
				on = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		public Vector3 position, localScale = new Vector3(1, 1, 1), eulerAngles;
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion localRotation { get { return new Quaternion { eulerAngles = eulerAngles }; } set { eulerAngles = value.eulerAngles; } }
		public void Rotate(float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }
		public void Rotate(Vector3 angles) { eulerAngles += angles; }
		public void Translate(Vector3 move) { position += move; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
}
