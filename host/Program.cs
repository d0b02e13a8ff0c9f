/*
 * Drives the game from a console. Main seeds Random from an optional first argument, loads
 * PlayerPrefs from PlayerPrefs.txt and snapshots them. Start then registers and loads Splash and
 * steps frames until it moves on. Each input line is echoed, run through Do and followed by
 * Report, until quit, end of input or Engine.quit; prefs are saved at the end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Host
{
	// The start: loads Splash, runs frames until it moves on, then turns typed commands into taps and keys.
	public static class Program
	{
		/// <summary>
		/// Prefs as of the last report, so Report prints only keys that are new or changed.
		/// </summary>
		static Dictionary<string, int> seen = new Dictionary<string, int> ();

		public static void Main (string[] args)
		{
			if (args.Length > 0) UnityEngine.Random.InitState (int.Parse (args[0]));
			PlayerPrefs.Load ("PlayerPrefs.txt");
			// Taken after loading, so the first report doesn't list the loaded prefs.
			seen = new Dictionary<string, int> (PlayerPrefs.values);
			Start ();
			Report ();
			string line;
			while (!Engine.quit && (line = Console.ReadLine ()) != null && line.Trim () != "quit") {
				Console.WriteLine ("> " + line);
				if (!Do (line)) Console.WriteLine ("commands: left, right, tap X Y, esc, wait S, quit");
				Report ();
			}
			PlayerPrefs.Save ();
		}

		public static void Start ()
		{
			Scenes.Register ();
			Engine.LoadScene ("Splash");
			// At most 600 frames, ten seconds at the 60 frames a second that wait assumes, then 30
			// more.
			for (int i = 0; i < 600 && Engine.activeScene == "Splash"; i++) Engine.Step ();
			Frames (30);
		}

		// One command; a tap or key runs its frame and then 0.5 s more.
		public static bool Do (string line)
		{
			string[] w = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) return false;
			float a = 0, b = 0;
			// True when w[1] parses and w[2], if present, parses too: "tap 1" passes here, but tap
			// then rejects fewer than three words.
			bool numbers = w.Length >= 2 && float.TryParse (w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out a)
				&& (w.Length < 3 || float.TryParse (w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out b));
			switch (w[0]) {
			// Taps half the world x of the screen's right edge: with the edge at 8, left taps (-4,
			// 0) and right taps (4, 0).
			case "left": Tap (-Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width, 0, 0)).x / 2, 0); break;
			case "right": Tap (Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width, 0, 0)).x / 2, 0); break;
			case "tap": if (!numbers || w.Length < 3) return false; Tap (a, b); break;
			case "esc": Input.KeyUp (KeyCode.Escape); Frames (1 + 30); break;
			// wait 0.5 runs 30 frames.
			case "wait": if (!numbers) return false; Frames ((int)Math.Round (a * 60)); break;
			default: return false;
			}
			return true;
		}

		public static void Tap (float x, float y)
		{
			Input.Tap (Camera.main.WorldToScreenPoint (new Vector3 (x, y, 0)));
			Frames (1 + 30);
		}

		public static void Frames (int n)
		{
			for (int i = 0; i < n && !Engine.quit; i++) Engine.Step ();
		}

		// What changed since the last report, then a status line.
		public static void Report ()
		{
			// Keys removed since the last report print nothing.
			foreach (var p in PlayerPrefs.values.OrderBy (p => p.Key))
				if (!seen.TryGetValue (p.Key, out int old) || old != p.Value) Console.WriteLine ("  pref " + p.Key + " = " + p.Value);
			seen = new Dictionary<string, int> (PlayerPrefs.values);
			Counted ("spawned", Engine.spawned);
			Counted ("destroyed", Engine.destroyed);
			Counted ("trigger", Engine.triggers);
			Console.WriteLine ("[scene " + Engine.activeScene + " | score " + Diem.Score + " | best " + PlayerPrefs.GetInt ("BestScore")
				+ " | coins " + PlayerPrefs.GetInt ("Score_Coin") + " | t " + Time.time.ToString ("0.00", CultureInfo.InvariantCulture) + "]");
		}

		static void Counted (string what, List<string> names)
		{
			// Repeats fold into one entry, e.g. three Coin entries give "Coin x3"; clearing keeps
			// each report to what happened since the last one.
			if (names.Count > 0)
				Console.WriteLine ("  " + what + ": " + string.Join (", ", names.GroupBy (n => n).Select (g => g.Count () > 1 ? g.Key + " x" + g.Count () : g.Key)));
			names.Clear ();
		}
	}
}
