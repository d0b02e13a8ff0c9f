// Stand-in for the Unity engine: the player loop a host drives (scenes, frames, lifecycle calls, Instantiate, Destroy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static string activeScene = "", pendingScene;
		internal static bool building, quit;
		internal static List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)> ();
		static List<(Object obj, float at)> destroys = new List<(Object, float)> ();
		static List<(MonoBehaviour owner, Routine routine)> coroutines = new List<(MonoBehaviour, Routine)> ();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)> ();
		// What happened since the host last looked: spawned and destroyed objects, animator triggers.
		internal static List<string> spawned = new List<string> (), destroyed = new List<string> (), triggers = new List<string> ();
		// Exceptions the scripts threw; as in Unity, they are logged and the frame goes on.
		internal static List<Exception> errors = new List<Exception> ();

		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static void Reset ()
		{
			objects.Clear (); scenes.Clear (); invokes.Clear (); destroys.Clear (); coroutines.Clear (); contacts.Clear ();
			spawned.Clear (); destroyed.Clear (); triggers.Clear (); errors.Clear ();
			activeScene = ""; pendingScene = null; building = quit = false;
			Time.Reset (); Input.Reset (); PlayerPrefs.Reset (); Screen.SetResolution (854, 480, true);
			Random.InitState (0); GUI.enabled = true; AndroidDevice.installedPackages.Clear ();
		}

		// Takes an object tree out of the scene: a prefab is never updated, found or hit.
		internal static GameObject MakePrefab (GameObject go)
		{
			foreach (GameObject g in Tree (go)) { g.prefab = true; objects.Remove (g); }
			return go;
		}

		internal static IEnumerable<GameObject> Tree (GameObject go)
		{
			yield return go;
			foreach (Transform c in go.transform.children.ToArray ())
				foreach (GameObject g in Tree (c.gameObject)) yield return g;
		}

		internal static void LoadScene (string name)
		{
			foreach (GameObject g in objects.ToArray ()) Kill (g);
			objects.Clear (); coroutines.Clear (); contacts.Clear (); destroys.Clear ();
			invokes.RemoveAll (i => !i.owner);
			activeScene = name;
			building = true;
			try { scenes[name] (); } finally { building = false; }
			foreach (GameObject g in objects.ToArray ())
				if (g.transform.parent == null) AwakeTree (g);
		}

		internal static GameObject Find (Func<GameObject, bool> match)
		{
			return objects.FirstOrDefault (g => !g.destroyed && g.activeInHierarchy && match (g));
		}

		internal static void Call (Component target, string method, params object[] args)
		{
			Type[] types = args.Select (a => a.GetType ()).ToArray ();
			MethodInfo m = null;
			for (Type t = target.GetType (); m == null && t != null; t = t.BaseType)
				m = t.GetMethod (method, All | BindingFlags.DeclaredOnly, null, types, null);
			if (m == null) return;
			try { m.Invoke (target, args); }
			catch (TargetInvocationException e) {
				errors.Add (e.InnerException);
				Debug.Log ("Exception in " + target.GetType ().Name + "." + method + ": " + e.InnerException);
			}
		}

		internal static void Awake (Component c)
		{
			if (c is MonoBehaviour b && !b.awoken) { b.awoken = true; Call (b, "Awake"); }
		}

		internal static void AwakeTree (GameObject go)
		{
			foreach (GameObject g in Tree (go))
				if (g.activeInHierarchy && !g.prefab)
					foreach (Component c in g.components.ToArray ()) Awake (c);
		}

		internal static void Destroy (Object obj, float t)
		{
			if (obj) destroys.Add ((obj, Time.time + t));
		}

		/// <summary>
		/// Destroying here only marks and unlinks objects, and no OnDisable or OnDestroy is called;
		/// Unity calls both on the scripts of a destroyed object.
		/// </summary>
		static void Kill (Object obj)
		{
			if (obj is GameObject go) {
				if (go.transform.parent != null) go.transform.parent.children.Remove (go.transform);
				foreach (GameObject g in Tree (go).ToList ()) { g.destroyed = true; objects.Remove (g); }
			} else if (obj is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
			}
		}

		// Copies an object tree as Unity's Instantiate does: new script instances with their public and
		// serialized fields, references inside the tree pointed at the copy, then Awake.
		internal static GameObject Clone (GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object> (ReferenceEqualityComparer.Instance);
			GameObject root = CloneTree (original, null, map);
			root.name = original.name + "(Clone)";
			root.transform.position = position;
			root.transform.rotation = rotation;
			foreach (var pair in map)
				if (pair.Key is Component src && !(src is Transform)) CopyFields (src, (Component)pair.Value, map);
			spawned.Add (root.name);
			if (!building) AwakeTree (root);
			return root;
		}

		static GameObject CloneTree (GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject (src.name) { tag = src.tag, layer = src.layer, active = src.active };
			map[src] = go;
			go.transform.localScale = src.transform.localScale;
			go.transform.rotation = src.transform.rotation;
			if (parent != null) go.transform.parent = parent;
			go.transform.localPosition = src.transform.localPosition;
			map[src.transform] = go.transform;
			foreach (Component c in src.components)
				if (!(c is Transform)) {
					Component copy = c is MonoBehaviour ? (Component)Activator.CreateInstance (c.GetType ()) : (Component)c.GetType ().GetMethod ("MemberwiseClone", All).Invoke (c, null);
					copy.OnCloned ();
					go.Attach (copy);
					map[c] = copy;
				}
			foreach (Transform child in src.transform.children) CloneTree (child.gameObject, go.transform, map);
			return go;
		}

		static void CopyFields (Component src, Component dst, Dictionary<Object, Object> map)
		{
			bool script = src is MonoBehaviour;
			for (Type t = src.GetType (); t != typeof (Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (All | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || f.Name.Contains ("<")) continue;
					if (script && t != typeof (Behaviour) && !f.IsPublic && f.GetCustomAttribute<SerializeField> () == null) continue;
					if (script && t == typeof (MonoBehaviour)) continue;
					object v = f.GetValue (src);
					if (!script && !(v is Object || v is Object[])) continue;
					if (v is Object o && map.TryGetValue (o, out Object inside)) v = inside;
					else if (v is Object[] arr) {
						var copy = (Object[])arr.Clone ();
						for (int i = 0; i < copy.Length; i++)
							if (copy[i] != null && map.TryGetValue (copy[i], out Object e)) copy[i] = e;
						v = copy;
					}
					// Non-Object values are assigned by reference here, so a public List or
					// serializable class instance is shared by the original and the copy, whereas
					// Unity's Instantiate serializes them and gives the copy its own. Public
					// fields marked NonSerialized are copied here too, which Unity does not do.
					f.SetValue (dst, v);
				}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine (routine);
			if (r.Step ()) coroutines.Add ((owner, r));
		}

		// Runs one frame: triggers, mouse-down, Start and Update, Invoke, coroutines, animators, then
		// the frame's destroys and a pending scene load.
		internal static void Step ()
		{
			Time.Advance ();
			Input.BeginFrame ();
			Triggers ();
			if (Input.GetMouseButtonDown (0) && Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out RaycastHit hit))
				hit.collider.gameObject.SendMessage ("OnMouseDown");
			List<MonoBehaviour> live = Live<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour b in live)
				if (!b.started && Running (b)) { b.started = true; Call (b, "Start"); }
			foreach (MonoBehaviour b in live)
				if (Running (b)) Call (b, "Update");
			foreach (var i in invokes.Where (i => i.at <= Time.time).ToList ()) {
				invokes.Remove (i);
				if (i.owner) Call (i.owner, i.method);
			}
			foreach (var c in coroutines.ToList ())
				if (!Running (c.owner) || !c.routine.Step ()) coroutines.Remove (c);
			foreach (Animator a in Live<Animator> ().ToList ())
				if (Running (a)) a.Advance ();
			foreach (var d in destroys.Where (d => d.at <= Time.time).ToList ()) {
				destroys.Remove (d);
				if (d.obj) { if (d.obj is GameObject) destroyed.Add (d.obj.name); Kill (d.obj); }
			}
			Input.EndFrame ();
			if (pendingScene != null) { string s = pendingScene; pendingScene = null; LoadScene (s); }
		}

		static bool Running (Behaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		internal static IEnumerable<T> Live<T> () where T : Component
		{
			foreach (GameObject g in objects.ToArray ())
				if (!g.destroyed && g.activeInHierarchy)
					foreach (Component c in g.components.ToArray ())
						if (c is T t) yield return t;
		}

		/// <summary>
		/// Only OnTriggerEnter2D is sent, and no Rigidbody2D is needed; Unity also sends
		/// OnTriggerStay2D and OnTriggerExit2D, and raises none of them unless one of the two
		/// objects has a Rigidbody2D.
		/// </summary>
		static void Triggers ()
		{
			List<Collider2D> all = Live<Collider2D> ().Where (c => c.enabled).ToList ();
			var now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider2D a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.Overlaps (b)) continue;
					now.Add ((a, b));
					if (contacts.Contains ((a, b))) continue;
					foreach (Component c in a.gameObject.components.ToArray ()) if (c is MonoBehaviour) Call (c, "OnTriggerEnter2D", b);
					foreach (Component c in b.gameObject.components.ToArray ()) if (c is MonoBehaviour) Call (c, "OnTriggerEnter2D", a);
				}
			contacts = now;
		}
	}

	// Runs a nested IEnumerator one frame at a time (a yielded IEnumerator runs inside its caller).
	internal class Routine
	{
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal Routine (IEnumerator e) { stack.Push (e); }
		internal bool Step ()
		{
			while (stack.Count > 0) {
				if (!stack.Peek ().MoveNext ()) { stack.Pop (); continue; }
				if (stack.Peek ().Current is IEnumerator inner) { stack.Push (inner); continue; }
				// Every yielded value other than an IEnumerator resumes on the next frame, so a
				// timed wait such as WaitForSeconds lasts one frame here, unlike in Unity.
				return true;
			}
			return false;
		}
	}
}
