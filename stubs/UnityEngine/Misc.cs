// Stand-in for the Unity engine: PlayerPrefs, Application, SceneManager, Debug, GUI and attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	// In memory; a host may name a file to read at start and to write on Save.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int> ();
		internal static string file;
		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue) { return values.TryGetValue (key, out int v) ? v : defaultValue; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void Save ()
		{
			if (file != null) File.WriteAllLines (file, values.Select (p => p.Key + "=" + p.Value));
		}
		internal static void Load (string path)
		{
			file = path;
			if (File.Exists (path))
				foreach (string line in File.ReadAllLines (path)) {
					string[] kv = line.Split ('=');
					if (kv.Length == 2 && int.TryParse (kv[1], out int v)) values[kv[0]] = v;
				}
		}
		internal static void Reset () { values.Clear (); file = null; }
	}

	public static class Application
	{
		public static void LoadLevel (string name) { Engine.pendingScene = name; }
		public static void Quit () { Debug.Log ("Application: quit"); PlayerPrefs.Save (); Engine.quit = true; }
		public static void OpenURL (string url) { Debug.Log ("Application: open " + url); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class GUI
	{
		public static bool enabled = true;
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, LowerLeft, LowerCenter, LowerRight }

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene () { return new Scene { name = Engine.activeScene }; }
	}
}

namespace UnityEngine.UI
{
	// The scripts import this namespace; no member of it is called.
	public class Graphic : Behaviour { }
}
