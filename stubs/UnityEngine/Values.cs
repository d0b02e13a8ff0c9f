// Stand-in for the Unity engine: values, time, input, screen and the main camera.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		// Approximate, as in Unity: equal when closer than 1e-5.
		public static bool operator == (Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector3 v && this == v; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode (); }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01 (t); return a + (b - a) * t; }
		public override string ToString () { return "(" + x.ToString ("0.##") + ", " + y.ToString ("0.##") + ", " + z.ToString ("0.##") + ")"; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right { get { return new Vector2 (1, 0); } }
		public static Vector2 operator - (Vector2 a) { return new Vector2 (-a.x, -a.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	// Keeps the angles it was made from; nothing here rotates.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion (); } }
		public static Quaternion Euler (Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
	}

	public static class Mathf
	{
		public static float Abs (float f) { return Math.Abs (f); }
		public static float Clamp01 (float f) { return f < 0 ? 0 : f > 1 ? 1 : f; }
	}

	public static class Random
	{
		static System.Random rng = new System.Random (0);
		/// <summary>
		/// The same seed gives the sequence of System.Random, not the numbers Unity's generator
		/// would produce for that seed.
		/// </summary>
		public static void InitState (int seed) { rng = new System.Random (seed); }
		public static int Range (int min, int max) { return max <= min ? min : rng.Next (min, max); }
	}

	// A fixed 1/60 s frame clock.
	public static class Time
	{
		public const float frame = 1f / 60;
		static int frames;
		public static float time { get; private set; }
		public static float deltaTime { get { return frame; } }
		/// <summary>
		/// Frame time stands in for real time, so this value stops between Steps; Unity's value is
		/// wall-clock time since start.
		/// </summary>
		public static float realtimeSinceStartup { get { return time; } }
		internal static void Advance () { frames++; time = frames * frame; }
		internal static void Reset () { frames = 0; time = 0; }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static Vector3 mousePosition { get; private set; }
		static bool down, nextDown;
		static KeyCode up, nextUp;
		/// <summary>
		/// Only the left button is ever reported here; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetKeyUp (KeyCode key) { return key != KeyCode.None && up == key; }
		// For the next frame: a tap at a screen point, or a key released.
		internal static void Tap (Vector3 screenPoint) { mousePosition = screenPoint; nextDown = true; }
		internal static void KeyUp (KeyCode key) { nextUp = key; }
		internal static void BeginFrame () { down = nextDown; up = nextUp; nextDown = false; nextUp = KeyCode.None; }
		internal static void EndFrame () { down = false; up = KeyCode.None; }
		internal static void Reset () { mousePosition = Vector3.zero; down = nextDown = false; up = nextUp = KeyCode.None; }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 854;
		public static int height { get; private set; } = 480;
		public static void SetResolution (int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	// Orthographic, half-height 5, centred on 0,0, looking along z.
	public class Camera
	{
		/// <summary>
		/// Always this one fixed camera; Unity's Camera.main is the enabled camera tagged
		/// MainCamera and is null when there is none.
		/// </summary>
		public static Camera main { get; } = new Camera ();
		public float orthographicSize = 5;
		float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }
		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			return new Vector3 ((p.x / Screen.width * 2 - 1) * HalfWidth, (p.y / Screen.height * 2 - 1) * orthographicSize, p.z - 10);
		}
		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			return new Vector3 ((p.x / HalfWidth + 1) / 2 * Screen.width, (p.y / orthographicSize + 1) / 2 * Screen.height, p.z + 10);
		}
		public Ray ScreenPointToRay (Vector3 p) { return new Ray (ScreenToWorldPoint (p), new Vector3 (0, 0, 1)); }
	}
}
