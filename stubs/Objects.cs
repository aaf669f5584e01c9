// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what the scripts, the example and the tests call. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T found)
							return found;
			return null;
		}

		/// <summary>Calls the parameterless method of that name, whatever its access, if the target has one.</summary>
		internal static object Call (object target, string method) => target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke (target, null);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform => (Transform)components[0];
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			active = value;
			if (activeInHierarchy)
				foreach (MonoBehaviour b in GetComponentsInChildren<MonoBehaviour> ())
					if (b.enabled)
						Call (b, "OnEnable");
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			// Awake runs at once even on an inactive object; Unity holds it back until the object
			// first becomes active.
			Call (component, "Awake");
			if (activeInHierarchy)
				Call (component, "OnEnable");
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public Component GetComponent (Type type) => components.FirstOrDefault (type.IsInstanceOfType);

		public T[] GetComponentsInChildren<T> ()
		{
			if (!activeInHierarchy)
				return new T[0];
			return components.OfType<T> ().Concat (transform.children.SelectMany (c => c.gameObject.GetComponentsInChildren<T> ())).ToArray ();
		}

		public static GameObject FindGameObjectWithTag (string tag) => Engine.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);

		/// <summary>
		/// With no matching method nothing happens here, while Unity's default SendMessage logs an
		/// error when no receiver exists.
		/// </summary>
		public void SendMessage (string methodName)
		{
			foreach (Component c in components.ToList ())
				Call (c, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public Component GetComponent (Type type) => gameObject.GetComponent (type);
		public T[] GetComponentsInChildren<T> () => gameObject.GetComponentsInChildren<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message) => Debug.Log (message);

		public void Invoke (string methodName, float time) => Engine.Schedule (Time.time + time, () => Call (this, methodName));

		public void StartCoroutine (string methodName) => Engine.Step ((IEnumerator)Call (this, methodName));
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; private set; }

		public void SetParent (Transform p)
		{
			parent?.children.Remove (this);
			parent = p;
			p?.children.Add (this);
		}

		public Transform GetChild (int index) => children[index];
		public int childCount => children.Count;

		/// <summary>
		/// World position is the parent's position plus localPosition, ignoring the parent's
		/// rotation and scale, which Unity applies.
		/// </summary>
		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Vector3 up => rotation * Vector3.up;
	}
}
