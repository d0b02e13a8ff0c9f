using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The game's static fields live across scene loads, as in Unity; each test starts from their first values.
public abstract class GameTest
{
	static Dictionary<FieldInfo, object> firstValues;

	protected GameTest ()
	{
		if (firstValues == null)
			firstValues = typeof (Sheep_Play).Assembly.GetTypes ()
				.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Where (f => !f.IsLiteral && !f.IsInitOnly && !f.DeclaringType.ContainsGenericParameters)
				.ToDictionary (f => f, f => f.GetValue (null));
		foreach (var first in firstValues) first.Key.SetValue (null, first.Value);
		Engine.Reset ();
	}

	protected static void Frames (int n)
	{
		for (int i = 0; i < n; i++) Engine.Step ();
	}
}

// Tests through the host's scenes and typed commands.
public abstract class HostTest : GameTest
{
	protected static void Load (string scene)
	{
		Host.Scenes.Register ();
		Engine.LoadScene (scene);
		Frames (30);
	}

	protected static void Do (params string[] commands)
	{
		foreach (string c in commands) Assert.True (Host.Program.Do (c), c);
	}

	// A tap at a world point, then n frames.
	protected static void TapOnly (float x, float y, int n = 1)
	{
		Input.Tap (Camera.main.WorldToScreenPoint (new Vector3 (x, y, 0)));
		Frames (n);
	}

	protected static T[] All<T> () where T : Component { return Engine.Live<T> ().ToArray (); }

	protected static float[] PillarXs ()
	{
		return All<XulyCot> ().Where (p => p.name.StartsWith ("Cot") && !p.name.StartsWith ("CotHighScore")).Select (p => (float)System.Math.Round (p.transform.position.x, 2)).OrderByDescending (x => x).ToArray ();
	}

	// What the commands printed (the stand-ins' lines).
	protected static string Printed (params string[] commands) { return Printed (() => Do (commands)); }

	protected static string Printed (System.Action act)
	{
		System.IO.TextWriter old = System.Console.Out;
		var w = new System.IO.StringWriter ();
		System.Console.SetOut (w);
		try { act (); } finally { System.Console.SetOut (old); }
		return w.ToString ();
	}

	protected static int Count (string name) { return Engine.objects.Count (g => g.name == name && !g.destroyed); }
}

// Man1 after the first tap: the side buttons are up and the next tap jumps.
public abstract class PlayTest : HostTest
{
	protected PlayTest () : this (true) { }

	protected PlayTest (bool firstTap)
	{
		PlayerPrefs.SetInt ("HuongDan", 112);
		Load ("Man1");
		if (firstTap) Do ("left");
	}

	// Puts one of GoiCot's pillar prefabs in place of the pillar at x.
	protected static GameObject Place (string kind, float x)
	{
		foreach (XulyCot p in All<XulyCot> ())
			if (Mathf.Abs (p.transform.position.x - x) < 0.01f) Object.Destroy (p.gameObject);
		GameObject prefab = (GameObject)typeof (GoiCot).GetField (kind).GetValue (All<GoiCot> ()[0]);
		GameObject go = Object.Instantiate (prefab, new Vector3 (x, prefab.transform.position.y, 0), Quaternion.identity);
		Frames (1);
		return go;
	}

	protected static Sheep_Play Character () { return All<Sheep_Play> ().FirstOrDefault (); }
}
