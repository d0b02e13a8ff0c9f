// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		string _name = "";
		internal bool destroyed;
		public virtual string name { get { return _name; } set { _name = value; } }
		internal virtual bool Alive { get { return !destroyed; } }

		// As in Unity, a destroyed object compares equal to null and converts to false.
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && o.Alive; }
		public static bool operator == (Object a, Object b)
		{
			bool an = !a, bn = !b;
			if (an || bn) return an && bn;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object ob ? this == ob : (o == null && !this); }
		public override int GetHashCode () { return RuntimeHelpers.GetHashCode (this); }
		public override string ToString () { return name; }

		public static void Destroy (Object obj) { Engine.Destroy (obj, 0); }
		public static void Destroy (Object obj, float t) { Engine.Destroy (obj, t); }
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject can be cloned; a Component original fails this cast, whereas
			// Unity's Instantiate also accepts a component and returns the matching component on
			// the copy.
			return (T)(Object)Engine.Clone ((GameObject)(Object)original, position, rotation);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool active = true, prefab;
		internal List<Component> components = new List<Component> ();
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			Engine.objects.Add (this);
		}
		internal void Attach (Component c) { c.gameObject = this; components.Add (c); }

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			// Activation runs only Awake; this stub never calls OnEnable or OnDisable, which Unity
			// calls when an object becomes active or inactive in the hierarchy.
			if (!was && activeInHierarchy) Engine.AwakeTree (this);
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (c is T t && c.Alive) return t;
			return null;
		}
		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			Attach (c);
			if (!Engine.building && !prefab && activeInHierarchy) Engine.Awake (c);
			return c;
		}

		public static GameObject Find (string name) { return Engine.Find (g => g.name == name); }
		public static GameObject FindWithTag (string tag) { return Engine.Find (g => g.tag == tag); }

		public void SendMessage (string methodName) { SendMessage (methodName, null); }
		/// <summary>
		/// A component without the method is skipped silently, because Engine.Call returns when
		/// nothing matches; Unity's SendMessage by default logs an error when no component receives
		/// the message.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour) {
					if (value == null) Engine.Call (c, methodName);
					else Engine.Call (c, methodName, value);
				}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool Alive { get { return !destroyed && gameObject != null && !gameObject.destroyed; } }
		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }
		// Resets what a copy made by Instantiate must not share with its original.
		internal virtual void OnCloned () { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public void StartCoroutine (IEnumerator routine) { Engine.StartCoroutine (this, routine); }
		public void Invoke (string methodName, float time) { Engine.invokes.Add ((this, methodName, Time.time + time)); }
	}

	public class Transform : Component
	{
		Vector3 local;
		Transform _parent;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		// Children follow their parent's position; the parent's scale and rotation are not applied.
		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 position
		{
			get { return _parent == null ? local : _parent.position + local; }
			set { local = _parent == null ? value : value - _parent.position; }
		}
		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 world = position;
				if (_parent != null) _parent.children.Remove (this);
				_parent = value;
				if (value != null) value.children.Add (this);
				position = world;
			}
		}
		internal override void OnCloned () { children = new List<Transform> (); _parent = null; }
		public void Translate (Vector3 translation) { position += translation; }
	}
}
