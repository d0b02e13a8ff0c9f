// Stand-in for the Unity engine: Animator (clips a host hands it), AudioSource, renderers, ParticleSystem.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		// A clip is what the animation asset does, written by a host: it runs one frame a step. The "" clip
		// plays when the object appears.
		internal Dictionary<string, Func<Animator, IEnumerator>> clips = new Dictionary<string, Func<Animator, IEnumerator>> ();
		// The clip's own record of where the state machine stands.
		internal string state = "";
		List<string> pending = new List<string> ();
		Routine playing;
		bool entered;

		internal override void OnCloned () { pending = new List<string> (); playing = null; entered = false; state = ""; }

		// A trigger set again before its clip starts counts once; clips play one after another.
		public void SetTrigger (string name)
		{
			Engine.triggers.Add (gameObject.name + " " + name);
			if (clips.ContainsKey (name) && !pending.Contains (name)) pending.Add (name);
		}

		internal void Advance ()
		{
			if (!entered) {
				entered = true;
				if (clips.ContainsKey ("")) playing = new Routine (clips[""] (this));
			}
			if (playing == null && pending.Count > 0) {
				playing = new Routine (clips[pending[0]] (this));
				pending.RemoveAt (0);
			}
			if (playing != null && !playing.Step ()) playing = null;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Renderer : Behaviour
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer { }

	public class ParticleSystem : Component { }
}
