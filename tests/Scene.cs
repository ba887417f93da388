using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// What every level's scene holds: a main camera and the AudioManager with its three sources.
/// </summary>
static class Scene {
	public static AudioManager Start () {
		Engine.Reset ();
		UnityEngine.Random.InitState (1);
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
		GameObject audio = new GameObject ("AudioManager");
		AudioManager manager = audio.AddComponent<AudioManager> ();
		manager.efxSource = audio.AddComponent<AudioSource> ();
		manager.loopSource = audio.AddComponent<AudioSource> ();
		manager.musicSource = audio.AddComponent<AudioSource> ();
		return manager;
	}

	public static GameObject Object (string name, string tag = "Untagged", bool active = true, Transform parent = null) {
		GameObject o = new GameObject (name) { tag = tag };
		o.transform.SetParent (parent);
		o.SetActive (active);
		return o;
	}

	public static AudioClip[] Clips (int count) {
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++) {
			clips [i] = new AudioClip { name = "clip" + i };
		}
		return clips;
	}

	/// <summary>
	/// Presses on one point, drags to the other and lets go, a frame each.
	/// </summary>
	public static void Drag (Vector3 from, Vector3 to) {
		Engine.Press (from);
		Engine.Frame ();
		Engine.Move (to);
		Engine.Frame ();
		Engine.Release ();
		Engine.Frame ();
	}

	public static StringWriter Log () {
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		return log;
	}
}
