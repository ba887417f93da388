/*
 * Builds the level in code on the stub engine and then plays it through from Main. The camera,
 * audio manager, bag, hidden finish panel and six items are made first; each item's script gets
 * the bag, a shared effect object, its clips and, except for the last, the hint of the next item.
 * One frame runs Start on every active script. Each item in turn is then pressed, dragged onto the
 * bag and released, and the console shows only state read back afterwards.
 */
using System;
using UnityEngine;

/// <summary>
/// Does the Unity player's part for the school-bag level: builds the level's objects in code, then drags
/// each item onto the bag as a player would and prints what happens.
/// </summary>
public static class Program {
	/// <summary>
	/// A child made inactive here still joins its parent's children, and scripts added later to an
	/// inactive object are woken only when it becomes active.
	/// </summary>
	static GameObject Make (string name, bool active = true, Transform parent = null) {
		GameObject o = new GameObject (name);
		o.transform.SetParent (parent);
		o.SetActive (active);
		return o;
	}

	static AudioClip[] Clips (string name, int count) {
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++) {
			clips [i] = new AudioClip { name = name + i };
		}
		return clips;
	}

	public static void Main () {
		GameObject camera = Make ("Main Camera");
		camera.tag = "MainCamera";
		// Engine.Press and Engine.Move turn world points into pointer positions through
		// Camera.main, which needs this tag and an enabled Camera.
		camera.AddComponent<Camera> ();
		GameObject audio = Make ("AudioManager");
		AudioManager audioManager = audio.AddComponent<AudioManager> ();
		audioManager.efxSource = audio.AddComponent<AudioSource> ();
		audioManager.loopSource = audio.AddComponent<AudioSource> ();
		audioManager.musicSource = audio.AddComponent<AudioSource> ();
		Make ("Music").AddComponent<PlayMusic> ().audioClip = new AudioClip { name = "music" };

		GameObject bag = Make ("CapSach");
		bag.tag = "CapSach";
		bag.transform.position = new Vector3 (0f, -2f);
		bag.AddComponent<CircleCollider2D> ();
		Animator bagAnimator = bag.AddComponent<Animator> ();
		Make ("BanTayChiCapSach", true, bag.transform);
		GameObject buttonNext = Make ("ButtonNext");
		GameObject panel = Make ("PanelFinish", false);
		PanelFinish finish = panel.AddComponent<PanelFinish> ();
		finish.sao1 = Make ("Sao1", false, panel.transform);
		finish.sao2 = Make ("Sao2", false, panel.transform);
		finish.sao3 = Make ("Sao3", false, panel.transform);

		string[] names = { "ButChi", "Book1", "Book2", "ComPa", "Eke", "GroupL" };
		GameObject[] items = new GameObject[names.Length];
		GameObject[] hints = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++) {
			items [i] = Make (names [i]);
			// The items stand at x = -6, -3.6, -1.2, 1.2, 3.6 and 6, all at y 2.5, so at 2.4 apart
			// no two radius-0.5 circles overlap.
			items [i].transform.position = new Vector3 (-6f + 2.4f * i, 2.5f);
			items [i].AddComponent<CircleCollider2D> ();
			items [i].AddComponent<SpriteRenderer> ();
			items [i].AddComponent<Dragable2> ();
			// Only the first hint starts shown; each later one is handed to the script of the item
			// before it.
			hints [i] = Make ("BanTayChi" + names [i], i == 0);
		}
		GameObject effect = Make ("Effect");
		ButChi butChi = items [0].AddComponent<ButChi> ();
		butChi.capSach = bag;
		butChi.banTayChiBook1 = hints [1];
		butChi.effect = effect;
		butChi.audioClip = Clips ("butChi", 5);
		Book1 book1 = items [1].AddComponent<Book1> ();
		book1.capSach = bag;
		book1.banTayChiBook2 = hints [2];
		book1.effect = effect;
		book1.audioClip = Clips ("book1", 5);
		Book2 book2 = items [2].AddComponent<Book2> ();
		book2.capSach = bag;
		book2.banTayChiComPa = hints [3];
		book2.effect = effect;
		book2.audioClip = Clips ("book2", 5);
		ComPa comPa = items [3].AddComponent<ComPa> ();
		comPa.capSach = bag;
		comPa.banTayChiEke = hints [4];
		comPa.effect = effect;
		comPa.audioClip = Clips ("comPa", 5);
		Eke eke = items [4].AddComponent<Eke> ();
		eke.capSach = bag;
		eke.banTayChiGroupLo = hints [5];
		eke.effect = effect;
		eke.audioClip = Clips ("eke", 5);
		GroupL groupL = items [5].AddComponent<GroupL> ();
		groupL.capSach = bag;
		groupL.effect = effect;
		groupL.effectFinish = Make ("EffectFinish");
		groupL.audioClip = new AudioClip { name = "finish" };
		groupL.audioClip1 = Clips ("groupL", 5);
		groupL.buttonNext = buttonNext;
		groupL.panel = panel;

		// This first frame calls Start on every active script; Awake and OnEnable already ran when
		// each component was added.
		Engine.Frame ();
		Console.WriteLine ("Music: " + audioManager.musicSource.clip.name + (audioManager.musicSource.loop ? " (looping)" : ""));
		for (int i = 0; i < items.Length; i++) {
			// The press is handled in the next frame, which sends OnMouseDown to the item whose
			// collider holds the point.
			Engine.Press (items [i].transform.position);
			Engine.Frame ();
			// With the camera at the origin and size 5, (0.2, -1.8) becomes pointer (654.4,
			// 230.4); that point is 0.28 from the bag's centre, under the 1.0 at which two
			// unscaled radius-0.5 circles meet.
			Engine.Move (new Vector3 (0.2f, -1.8f));
			// At 0.02 s a frame, 0.1 s is 5 frames; Run(1f) below is 50 and Run(4f) 200.
			Engine.Run (0.1f);
			Engine.Release ();
			Engine.Run (1f);
			Console.WriteLine (names [i] + " dropped on the bag: now at " + items [i].transform.position
				+ ", scale " + items [i].transform.localScale.x + ", sound " + audioManager.efxSource.clip.name);
			if (i + 1 < names.Length) {
				Console.WriteLine ("  hint on " + names [i + 1] + " shows: " + hints [i + 1].activeSelf);
			}
		}
		Engine.Run (4f);
		Console.WriteLine ("Bag animation triggers: " + string.Join (", ", bagAnimator.triggers));
		Console.WriteLine ("Next button shows: " + buttonNext.activeSelf);
		Console.WriteLine ("Finish panel shows: " + panel.activeSelf + ", sound " + audioManager.efxSource.clip.name);
		// Counts the stars that are active themselves, whether or not the panel is.
		int stars = (finish.sao1.activeSelf ? 1 : 0) + (finish.sao2.activeSelf ? 1 : 0) + (finish.sao3.activeSelf ? 1 : 0);
		Console.WriteLine ("Stars lit: " + stars + " of 3");
	}
}
