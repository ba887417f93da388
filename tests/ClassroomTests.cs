/*
 * Exercises the classroom-cleaning scripts in the simulated scene. Each test begins with
 * Scene.Start, builds collider bodies through Body, Tool and Stained, and fills the scripts'
 * public fields. It then drives them with taps, drags, or Pass, which moves a tool's transform
 * directly instead of through pointer input. Timings are pinned by Engine.Run windows. Results are
 * read from positions, angles, alpha, activeSelf, collider enabled flags and Animator triggers.
 */
using UnityEngine;
using Xunit;

public class ClassroomTests {
	static Vector3 V (float x, float y) {
		return new Vector3 (x, y);
	}

	/// <summary>
	/// Unlike Tool and Stained, this adds no SpriteRenderer; tag defaults to Untagged and parent to
	/// none.
	/// </summary>
	static GameObject Body (string name, float x, float y, string tag = "Untagged", Transform parent = null) {
		GameObject o = Scene.Object (name, tag, parent: parent);
		o.transform.position = V (x, y);
		o.AddComponent<CircleCollider2D> ();
		return o;
	}

	/// <summary>
	/// Adds an object named Child under o; passing active false makes it hidden.
	/// </summary>
	static GameObject Child (GameObject o, bool active = true) {
		return Scene.Object ("Child", active: active, parent: o.transform);
	}

	static void Tap (Vector3 at) {
		Engine.Press (at);
		Engine.Frame ();
		Engine.Release ();
		Engine.Frame ();
	}

	// n passes: onto the target and off, a frame each.
	static void Pass (GameObject tool, GameObject target, int n) {
		for (int i = 0; i < n; i++) {
			// (6,6) is away from every target these tests place, so each pass is one move onto the
			// target and one away from it.
			tool.transform.position = target.transform.position;
			Engine.Frame ();
			tool.transform.position = V (6f, 6f);
			Engine.Frame ();
		}
	}

	/// <summary>
	/// Builds the draggable tool: a collider body at (x, y), a SpriteRenderer, and a Dragable2
	/// whose banTayNext is a new, active Hint object, then adds T.
	/// </summary>
	static T Tool<T> (string name, float x, float y) where T : MonoBehaviour, new() {
		GameObject o = Body (name, x, y);
		o.AddComponent<SpriteRenderer> ();
		o.AddComponent<Dragable2> ().banTayNext = Scene.Object ("Hint");
		return o.AddComponent<T> ();
	}

	/// <summary>
	/// A tagged target at (0,2) with a SpriteRenderer and one active child.
	/// </summary>
	static GameObject Stained (string tag) {
		GameObject o = Body ("Stain", 0f, 2f, tag);
		o.AddComponent<SpriteRenderer> ();
		Child (o);
		return o;
	}

	[Fact]
	public void TheBinRisesOnATapTakesTheTrashAndTheLastItemBringsTheBroom () {
		Scene.Start ();
		// The tapped ThungRac object at (0,-2) carries the prompt child. The bin starts at (0,-5)
		// with a radius-1 collider and a hidden child, open.
		GameObject tap = Body ("ThungRac", 0f, -2f);
		GameObject prompt = Child (tap);
		GameObject bin = Body ("Bin", 0f, -5f, "ThungRac");
		bin.GetComponent<CircleCollider2D> ().radius = 1f;
		bin.AddComponent<CheckCicle> ();
		GameObject open = Child (bin, false);
		tap.AddComponent<ThungRac> ().thungRac = bin;
		Rac[] racs = new Rac[2];
		for (int i = 0; i < 2; i++) {
			racs [i] = Tool<Rac> ("Rac", 3f, 2f + i);
			racs [i].banTayNext = prompt;
			racs [i].effect = Scene.Object ("Effect");
			racs [i].audioClip = Scene.Clips (5);
		}

		// The second time the tap lands where the first piece sank, shrunk to nothing.
		foreach (Rac rac in racs) {
			// Each round checks the same sequence. The tap hides the prompt, and within 0.5 s the
			// bin rises to (0,-1) and opens. Dragging the piece there closes it, and within 1.5 s
			// the piece sits at (0,-2.2) with x scale 0 and the prompt back.
			Tap (V (0f, -2f));
			Assert.False (prompt.activeSelf);
			Engine.Run (0.5f);
			Assert.Equal (V (0f, -1f), bin.transform.position);
			Assert.True (open.activeSelf);
			Scene.Drag (rac.transform.position, V (0f, -1f));
			Assert.False (open.activeSelf);
			Engine.Run (1.5f);
			Assert.Equal (V (0f, -2.2f), rac.transform.position);
			Assert.Equal (0f, rac.transform.localScale.x);
			Assert.True (prompt.activeSelf);
		}

		Tap (V (0f, -2f));
		Engine.Run (0.5f);
		// Both Rac9 pieces share one effect; only last gets indexRac 7 and a Choi body at (8,
		// 0.4).
		Rac9 first = Tool<Rac9> ("Rac9", 3f, 2f), last = Tool<Rac9> ("Rac9", 3f, 3f);
		first.banTayNext = Scene.Object ("Next", active: false);
		first.effect = last.effect = racs [0].effect;
		first.audioClip = last.audioClip = Scene.Clips (4);
		last.indexRac = 7;
		last.choi = Body ("Choi", 8f, 0.4f);
		Scene.Drag (V (3f, 2f), V (0f, -1f));
		// Checks the Dragable2 hint, which is a different object from first.banTayNext.
		Assert.False (first.GetComponent<Dragable2> ().banTayNext.activeSelf);
		Engine.Run (1f);
		Assert.False (first.gameObject.activeSelf);
		Assert.True (first.banTayNext.activeSelf);
		// After the indexRac 7 piece, the bin must end at (-5, 0.4) and the Choi body at (1.6,
		// 0.4) within 1.5 s.
		Scene.Drag (V (3f, 3f), V (0f, -1f));
		Engine.Run (1.5f);
		Assert.Equal (V (-5f, 0.4f), bin.transform.position);
		Assert.Equal (V (1.6f, 0.4f), last.choi.transform.position);
	}

	[Fact]
	public void TheFirstTapOpensTheLidAndTheNextSendsTheBinOffAndBringsTheChairs () {
		Scene.Start ();
		ThungRacMove bin = Body ("ThungRac", 0f, -2f).AddComponent<ThungRacMove> ();
		// Of the two children, the test expects the second one to act as the lid.
		Child (bin.gameObject);
		GameObject lid = Child (bin.gameObject);
		bin.banTayNext = Scene.Object ("Hint", active: false);
		bin.ghe = Body ("Ghe", -8f, 1f);
		bin.ui = Scene.Object ("UI");
		bin.banTayChiBut = Scene.Object ("BanTayChiBut", active: false);

		// The first tap turns the lid to 90° z within 0.5 s and shows banTayNext.
		Tap (V (0f, -2f));
		Engine.Run (0.5f);
		Assert.Equal (90f, lid.transform.eulerAngles.z);
		Assert.True (bin.banTayNext.activeSelf);
		// The second tap closes the lid in 0.5 s. By 1 s the bin is at x = 6 and ui is destroyed;
		// by 1.5 s the chairs have moved from (-8,1) to (0,1) and banTayChiBut shows.
		Tap (V (0f, -2f));
		Engine.Run (0.5f);
		Assert.Equal (0f, lid.transform.eulerAngles.z);
		Engine.Run (0.5f);
		Assert.Equal (6f, bin.transform.position.x);
		Assert.True (bin.ui == null);
		Engine.Run (0.5f);
		Assert.Equal (V (0f, 1f), bin.ghe.transform.position);
		Assert.True (bin.banTayChiBut.activeSelf);
	}

	[Fact]
	public void TheBroomFadesTheStainOverAHundredPassesThenTheMopComesIn () {
		Scene.Start ();
		GameObject stain = Stained ("VetNuoc");
		stain.AddComponent<VetNuoc> ();
		Choi choi = Tool<Choi> ("Choi", 6f, 6f);
		choi.reLau = Scene.Object ("ReLau");
		choi.effect = Scene.Object ("Effect");

		Pass (choi.gameObject, stain, 99);
		// The numbers fit 0.01 per pass: 1 − 99 × 0.01 = 0.01, compared to three decimals. Two
		// more passes deactivate the Choi object and disable the stain's collider.
		Assert.Equal (0.01f, stain.GetComponent<SpriteRenderer> ().color.a, 3);
		Assert.True (choi.gameObject.activeSelf);
		Pass (choi.gameObject, stain, 2);
		Assert.False (choi.gameObject.activeSelf);
		Assert.False (stain.GetComponent<CircleCollider2D> ().enabled);
		Engine.Run (0.5f);
		// reLau must reach (-2.13, 0.84) within half a second.
		Assert.Equal (V (-2.13f, 0.84f), choi.reLau.transform.position);
	}

	[Fact]
	public void TheRagCleansTheBoardThenThreeTapsMoveTheDeskAndTheFinishPanelShows () {
		AudioManager audio = Scene.Start ();
		GameObject board = Stained ("Bang");
		board.AddComponent<CheckCicle> ();
		LauBang rag = Tool<LauBang> ("Rag", 6f, 6f);
		rag.audioClip = Scene.Clips (1);
		rag.effect = Scene.Object ("Effect");
		// Nothing advances indexBan: one Ban a step.
		Ban[] desks = new Ban[3];
		GameObject[] hints = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// All three desks start at (-0.7,-4.5) and share one hints array, each desk owning one
			// hidden child in it.
			GameObject desk = Body ("Ban", -0.7f, -4.5f);
			hints [i] = Child (desk, false);
			desks [i] = desk.AddComponent<Ban> ();
			desks [i].indexBan = i;
			desks [i].banTayNext = hints;
			desks [i].audioClip = Scene.Clips (3);
		}
		Ban last = desks [2];
		last.audioClip1 = Scene.Clips (2);
		last.audioClipEnd = Scene.Clips (1) [0];
		last.nvNu = Scene.Object ("NvNu", active: false);
		last.nvCoGiao = Scene.Object ("NvCoGiao");
		last.popUp1 = last.popUp2 = Scene.Object ("PopUp", active: false);
		last.buttonNext = Scene.Object ("Next");
		last.bar = Scene.Object ("Bar");
		last.panel = Scene.Object ("PanelFinish", active: false);
		// hints[0] serves both as the rag's hint and as the first desk's.
		rag.banTayChiBan = hints [0];

		// After 99 passes hints[0] is still hidden. The next two end the cleaning: the rag is
		// hidden and no longer draggable, the board's collider is off, and hints[0] shows.
		Pass (rag.gameObject, board, 99);
		Assert.False (hints [0].activeSelf);
		Pass (rag.gameObject, board, 2);
		Assert.False (rag.GetComponent<SpriteRenderer> ().enabled);
		Assert.False (rag.GetComponent<Dragable2> ().check2);
		Assert.False (board.GetComponent<CircleCollider2D> ().enabled);
		Assert.True (hints [0].activeSelf);
		// Taps each desk where it stands at that moment, then waits half a second.
		foreach (Ban desk in desks) {
			Tap (desk.transform.position);
			Engine.Run (0.5f);
		}
		Assert.Equal (V (-0.68f, -3.35f), desks [0].transform.position);
		Assert.Equal (V (-0.74f, -1.82f), last.transform.position);
		// 9.7 s later the two NV objects must be at their end spots. popUp2, buttonNext and bar
		// are hidden, the finish panel shows, and audioClipEnd is on efxSource. popUp1 and popUp2
		// are the same object here.
		Engine.Run (9.7f);
		Assert.Equal (V (-4f, -3.42f), last.nvNu.transform.position);
		Assert.Equal (V (-5f, -2.27f), last.nvCoGiao.transform.position);
		Assert.False (last.popUp2.activeSelf || last.buttonNext.activeSelf || last.bar.activeSelf);
		Assert.True (last.panel.activeSelf);
		Assert.Equal (last.audioClipEnd, audio.efxSource.clip);
	}

	[Fact]
	public void FiveWipesClearAWebAndFourWebsBringTheTowelHint () {
		Scene.Start ();
		LauMangNhen towel = Body ("Khan", 6f, 6f).AddComponent<LauMangNhen> ();
		towel.drag1 = towel.gameObject.AddComponent<Dragable1> ();
		GameObject[] hints = new GameObject[4], webs = new GameObject[4], nets = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			hints [i] = Scene.Object ("Hint", active: false);
			// Webs sit at x = 3i − 4.5, that is -4.5, -1.5, 1.5 and 4.5, each with a kinematic
			// Rigidbody2D and an active net child.
			webs [i] = Body ("Nhen", 3f * i - 4.5f, 2f, "Nhen");
			webs [i].AddComponent<Rigidbody2D> ().isKinematic = true;
			nets [i] = Child (webs [i]);
		}
		towel.banTayNext = hints;
		towel.banTayChiKhan = Scene.Object ("BanTayChiKhan", active: false);
		towel.effect = Scene.Object ("Effect");

		for (int i = 0; i < 4; i++) {
			// Four passes keep the net; the fifth hides it and shows the next web's hint, or
			// banTayChiKhan after the last web.
			Pass (towel.gameObject, webs [i], 4);
			Assert.True (nets [i].activeSelf);
			Pass (towel.gameObject, webs [i], 1);
			Assert.False (nets [i].activeSelf);
			Assert.True ((i < 3 ? hints [i + 1] : towel.banTayChiKhan).activeSelf);
		}
		// After the last web the towel is no longer draggable, and 4 s later only webs[3] is
		// checked as destroyed.
		Assert.False (towel.drag1.check2);
		Engine.Run (4f);
		Assert.True (webs [3] == null);
	}

	[Fact]
	public void ThreeSwatsKnockTheSpidersDownThenTheSprayRunsFiveSecondsAndTheClothHintShows () {
		Scene.Start ();
		ClickBinhXit spray = Body ("BinhXit", 4f, -3f).AddComponent<ClickBinhXit> ();
		spray.binhXit = Scene.Object ("Spray", active: false);
		spray.banTayChiReLau = Scene.Object ("BanTayChiReLau", active: false);
		spray.effect = Scene.Object ("Effect");
		// The Nhip tool at (0,-3) has its own Animator, a Dragable1, one hidden vongTron, and a
		// hidden hint that is a child of the spray.
		Nhip nhip = Body ("Nhip", 0f, -3f).AddComponent<Nhip> ();
		nhip.gameObject.AddComponent<Animator> ();
		nhip.dragable = nhip.gameObject.AddComponent<Dragable1> ();
		nhip.vongTron = new [] { Scene.Object ("VongTron", active: false) };
		nhip.banTayBinhXit = Child (spray.gameObject, false);
		nhip.audioClip1 = Scene.Clips (4);
		Animator nest = Scene.Object ("Nest").AddComponent<Animator> ();
		GameObject[] spiders = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Spiders at x = -2, 0 and 2 hang under the nest, whose Animator the swats are
			// expected to switch off.
			spiders [i] = Body ("Nhen", 2f * i - 2f, 2f, "Nhen", nest.transform);
			spiders [i].AddComponent<Rigidbody2D> ().gravityScale = 0f;
			spiders [i].AddComponent<ConNhen> ();
			Child (spiders [i]);
		}

		// Holds the press and moves onto each spider for two frames; vongTron must stay shown
		// while held.
		Engine.Press (V (0f, -3f));
		Engine.Frame ();
		foreach (GameObject spider in spiders) {
			Engine.Move (spider.transform.position);
			Engine.Frame ();
			Engine.Frame ();
		}
		Assert.True (nhip.vongTron [0].activeSelf);
		// Within 0.04 s of release, vongTron hides, the Nhip Animator holds three triggers, the
		// nest Animator is off, and banTayBinhXit shows.
		Engine.Release ();
		Engine.Run (0.04f);
		Assert.False (nhip.vongTron [0].activeSelf);
		Assert.Equal (3, nhip.GetComponent<Animator> ().triggers.Count);
		Assert.False (nest.enabled);
		Assert.True (nhip.banTayBinhXit.activeSelf);
		Engine.Run (1.5f);
		Assert.All (spiders, s => Assert.True (s == null));
		// Tapping the spray shows binhXit for between 4.9 s and 5 s, then hides it and shows
		// banTayChiReLau.
		Tap (V (4f, -3f));
		Engine.Run (4.9f);
		Assert.True (spray.binhXit.activeSelf);
		Engine.Run (0.1f);
		Assert.False (spray.binhXit.activeSelf);
		Assert.True (spray.banTayChiReLau.activeSelf);
	}
}
