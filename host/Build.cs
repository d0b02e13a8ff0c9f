using System;
using System.Reflection;
using UnityEngine;

namespace Host
{
	// What the editor would do: objects, components, colliders, blank art, prefabs.
	static class Build
	{
		public const int Dat = 8, DatRong = 9, SapBay = 10, Play = 11, Cot6RongDie = 12;
		// Pillar tops stand at this height; the character's feet rest on them.
		public const float Top = -2.2f;

		public static GameObject Obj (string name, float x, float y, GameObject parent = null, string tag = "Untagged", int layer = 0)
		{
			var go = new GameObject (name) { tag = tag, layer = layer };
			if (parent != null) go.transform.parent = parent.transform;
			go.transform.position = new Vector3 (x, y, 0);
			return go;
		}

		public static Transform Spot (string name, float x, float y, GameObject parent)
		{
			return Obj (name, x, y, parent).transform;
		}

		public static GameObject Prefab (GameObject go)
		{
			return Engine.MakePrefab (go);
		}

		public static GameObject Blank (string name)
		{
			return Prefab (new GameObject (name));
		}

		public static T Add<T> (GameObject go, Action<T> set = null) where T : Component, new()
		{
			T c = go.AddComponent<T> ();
			if (set != null) set (c);
			return c;
		}

		public static BoxCollider2D Box2D (GameObject go, float w, float h, float offsetY = 0, bool trigger = false)
		{
			return Add<BoxCollider2D> (go, b => { b.size = new Vector2 (w, h); b.offset = new Vector2 (0, offsetY); b.isTrigger = trigger; });
		}

		public static BoxCollider Box (GameObject go, float w, float h)
		{
			return Add<BoxCollider> (go, b => b.size = new Vector3 (w, h, 1));
		}

		public static Animator Clips (GameObject go, params (string trigger, Func<Animator, System.Collections.IEnumerator> clip)[] clips)
		{
			Animator a = Add<Animator> (go);
			foreach (var c in clips) a.clips[c.trigger] = c.clip;
			return a;
		}

		// Sets a field by name, private serialized ones included.
		public static void Set (object target, string field, object value)
		{
			target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (target, value);
		}

		// Fills every unset GameObject field of a script: with make's prefab, or an empty prefab named after the field.
		public static void Fill (MonoBehaviour script, Func<string, GameObject> make = null)
		{
			foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (f.FieldType == typeof (GameObject) && (GameObject)f.GetValue (script) == null)
					f.SetValue (script, (make == null ? null : make (f.Name)) ?? Blank (f.Name));
		}
	}
}
