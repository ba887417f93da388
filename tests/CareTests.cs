/*
 * Runs the care-level scripts in the simulated scene. Each test begins with Scene.Start, builds
 * objects with Scene.Object and the helpers here, and wires the script fields by hand. It then
 * drives pointer input through Engine.Press, Move, Release and Frame, or advances time with
 * Engine.Run. Finally it asserts on activeSelf flags, sprite alpha, positions, Animator triggers
 * and audio sources. Rub is the main input path. Static fields such as ManagerButtonClick.toc and
 * ManagerClickUI1.check carry over between tests, so the tests that read them set them first.
 */
using UnityEngine;
using Xunit;

public class CareTests {
	/// <summary>
	/// Places the object at (x, y, 0) with a CircleCollider2D and a SpriteRenderer; the renderer is
	/// what Alpha reads.
	/// </summary>
	static GameObject Body (string name, string tag, float x, float y) {
		GameObject o = Scene.Object (name, tag);
		o.transform.position = new Vector3 (x, y);
		o.AddComponent<CircleCollider2D> ();
		o.AddComponent<SpriteRenderer> ();
		return o;
	}

	/// <summary>
	/// Objects are named Item0, Item1 and so on; passing active false builds them hidden, so a test
	/// can see a script switch one on.
	/// </summary>
	static GameObject[] List (int count, bool active = true) {
		GameObject[] list = new GameObject[count];
		for (int i = 0; i < count; i++) {
			list [i] = Scene.Object ("Item" + i, active: active);
		}
		return list;
	}

	// Holds the tool at from and rubs it over to and back, times over.
	static void Rub (Vector3 from, Vector3 to, int times) {
		Engine.Press (from);
		Engine.Frame ();
		// Each pass costs two frames, so a Rub of 9 passes runs 9 × 2 + 2 = 20 frames, counting
		// the press frame and the release frame.
		for (int i = 0; i < times; i++) {
			Engine.Move (to);
			Engine.Frame ();
			Engine.Move (from);
			Engine.Frame ();
		}
		// Every Rub ends released, so the next Rub starts with a fresh Press at from.
		Engine.Release ();
		Engine.Frame ();
	}

	/// <summary>
	/// The SpriteRenderer starts at alpha 0, for objects a script is expected to fade in.
	/// </summary>
	static GameObject Faded (string name) {
		GameObject o = Scene.Object (name);
		o.AddComponent<SpriteRenderer> ().color.a = 0f;
		return o;
	}

	/// <summary>
	/// Needs a SpriteRenderer on o; every object the tests pass here comes from Body or Faded.
	/// </summary>
	static float Alpha (GameObject o) {
		return o.GetComponent<SpriteRenderer> ().color.a;
	}

	/// <summary>
	/// Two VetBan stains sit at (0,0) and (0,-3), with the Khan cloth at (3,0). Its banTayNext
	/// items and banTayChiThungRac start hidden, so the asserts show the script turning them on.
	/// </summary>
	[Fact]
	public void TheClothFadesEachStainAndTheLastBringsTheTrashBinHint () {
		Scene.Start ();
		GameObject first = Body ("VetBan1", "VetBan", 0f, 0f), second = Body ("VetBan2", "VetBan", 0f, -3f);
		GameObject cloth = Body ("Khan", "Untagged", 3f, 0f);
		LauVetBan2 wipe = cloth.AddComponent<LauVetBan2> ();
		wipe.drag1 = cloth.AddComponent<Dragable1> ();
		wipe.banTayNext = List (2, false);
		wipe.banTayChiThungRac = Scene.Object ("Hint", active: false);
		wipe.effect = Scene.Object ("Effect");

		Vector3 at = new Vector3 (3f, 0f);
		Rub (at, first.transform.position, 9);
		// The numbers fit a loss of 0.1 per pass: 1 − 9 × 0.1 = 0.1. The range leaves room for
		// float drift, and the untouched second stain stays at 1.
		Assert.InRange (Alpha (first), 0.09f, 0.11f);
		Assert.Equal (1f, Alpha (second));
		Rub (at, first.transform.position, 1);
		// Uses == because Unity objects compare equal to null once destroyed, even though the
		// reference is still held.
		Assert.True (first == null);
		// After the first stain goes, banTayNext[1] is expected to show; banTayNext[0] is not
		// checked.
		Assert.True (wipe.banTayNext [1].activeSelf);
		Rub (at, second.transform.position, 10);
		Assert.True (second == null);
		Assert.True (wipe.banTayChiThungRac.activeSelf);
		// Once both stains are gone, the cloth is expected near y = -3, where the last stain was,
		// and not at y = 0, where this rub ends.
		Rub (at, new Vector3 (3f, 3f), 1);
		Assert.InRange (cloth.transform.position.y, -3.01f, -2.99f);
	}

	/// <summary>
	/// The Voi object rubs the Mat face; XongHoi at (-3,3) starts with its Animator off and a
	/// BanTay child, so the test can see a tap turn the Animator on.
	/// </summary>
	[Fact]
	public void TheWaterWashesTheMaskAwayAndTheSteamerRunsFourSeconds () {
		Scene.Start ();
		GameObject face = Body ("Mat", "Mat", 0f, 0f), groupItem1 = Scene.Object ("G1"), groupItem2 = Scene.Object ("G2");
		GameObject shower = Body ("Voi", "Untagged", 3f, 0f);
		shower.AddComponent<Dragable> ();
		VoiHSLv2 voi = shower.AddComponent<VoiHSLv2> ();
		voi.nuoc = Scene.Object ("Nuoc", active: false);
		voi.matNaTayDaChet = face;
		voi.effect = Scene.Object ("Effect");
		voi.groupItem1 = groupItem1;
		voi.groupItem2 = groupItem2;
		voi.banTayChiXongHoi = Scene.Object ("Hint", active: false);
		GameObject steamer = Body ("XongHoi", "Untagged", -3f, 3f);
		steamer.AddComponent<Animator> ().enabled = false;
		Scene.Object ("BanTay", parent: steamer.transform);
		XongHoi xongHoi = steamer.AddComponent<XongHoi> ();
		xongHoi.banTayChiLayMun = Scene.Object ("Hint2", active: false);
		xongHoi.effect = voi.effect;

		Vector3 at = new Vector3 (3f, 0f);
		// A press on the Voi object alone, before any movement, is expected to show nuoc.
		Engine.Press (at);
		Engine.Frame ();
		Assert.True (voi.nuoc.activeSelf);
		// A hundred passes take 202 frames; afterwards nuoc is hidden again and the face is almost
		// transparent. One more pass brings its alpha to 0.
		Rub (at, new Vector3 (), 100);
		Assert.False (voi.nuoc.activeSelf);
		Assert.InRange (Alpha (face), 0f, 0.01f);
		Rub (at, new Vector3 (), 1);
		Assert.True (Alpha (face) <= 0f);
		// The hint is checked just before and just after 1.5 s, so it must appear in the window
		// between 1.4 s and 1.5 s after the last rub.
		Engine.Run (1.4f);
		Assert.False (voi.banTayChiXongHoi.activeSelf);
		Engine.Run (0.1f);
		Assert.True (voi.banTayChiXongHoi.activeSelf);
		// Exact equality means G1 and G2 must have finished moving to y = -3.2 by that time.
		Assert.Equal (new Vector3 (6f, -3.2f), groupItem1.transform.position);
		Assert.Equal (new Vector3 (0f, -3.2f), groupItem2.transform.position);

		// A drag that starts and ends at (-3,3) stands in for a tap on the steamer.
		Scene.Drag (new Vector3 (-3f, 3f), new Vector3 (-3f, 3f));
		Assert.True (steamer.GetComponent<Animator> ().enabled);
		// banTayChiLayMun must show between 3.9 s and 4 s after the tap.
		Engine.Run (3.9f);
		Assert.False (xongHoi.banTayChiLayMun.activeSelf);
		Engine.Run (0.1f);
		Assert.True (xongHoi.banTayChiLayMun.activeSelf);
	}

	/// <summary>
	/// Scene.Start returns the AudioManager, which the test uses to check which clip efxSource
	/// holds.
	/// </summary>
	[Fact]
	public void HandTouchesFillTheDropAndTheCreamLayersEndTheStep () {
		AudioManager audio = Scene.Start ();
		Body ("Tay", "Tay", 0f, 0f);
		GameObject bottle = Body ("Chai", "Untagged", 3f, 0f);
		VoiHSLv5 voi = bottle.AddComponent<VoiHSLv5> ();
		voi.dragable1 = bottle.AddComponent<Dragable1> ();
		voi.giotNuoc = Faded ("GiotNuoc");
		voi.banTayChiKhan = Scene.Object ("Hint", active: false);
		voi.effect = Scene.Object ("Effect");

		Vector3 at = new Vector3 (3f, 0f);
		Rub (at, new Vector3 (), 4);
		// The numbers fit 0.2 per pass onto Tay: 4 × 0.2 = 0.8. The fifth pass reaches full and
		// shows banTayChiKhan.
		Assert.InRange (Alpha (voi.giotNuoc), 0.79f, 0.81f);
		Assert.False (voi.banTayChiKhan.activeSelf);
		Rub (at, new Vector3 (), 1);
		Assert.True (voi.banTayChiKhan.activeSelf);
		// Afterwards the bottle is expected to stay at x ≈ 0, the Tay spot, even though the
		// pointer ends at x = 3.
		Rub (at, new Vector3 (3f, 3f), 1);
		Assert.InRange (bottle.transform.position.x, -0.01f, 0.01f);

		GameObject cream = Scene.Object ("Kem");
		ActionKemnen kem = cream.AddComponent<ActionKemnen> ();
		kem.Kems = List (3, false);
		kem.kemNen = Scene.Object ("KemNen", active: false);
		kem.dragable = cream.AddComponent<Dragable> ();
		kem.banTayChiPhan = Scene.Object ("Hint2", active: false);
		kem.audioClip = Scene.Clips (1) [0];
		// Two Show calls leave Kems[1] shown and Kems[2] hidden, with audioClip on efxSource;
		// Kems[0] is not checked.
		kem.Show ();
		kem.Show ();
		Assert.True (kem.Kems [1].activeSelf);
		Assert.False (kem.Kems [2].activeSelf);
		Assert.Equal (kem.audioClip, audio.efxSource.clip);
		// Done is expected to show kemNen and banTayChiPhan, clear check2 on the Dragable, and
		// deactivate the cream object itself.
		kem.Done ();
		Assert.True (kem.kemNen.activeSelf);
		Assert.False (kem.dragable.check2);
		Assert.False (cream.activeSelf);
		Assert.True (kem.banTayChiPhan.activeSelf);
	}

	[Fact]
	public void EachChoiceShowsOneItemThePanelsSwitchAndNextLoadsLevel6 () {
		Scene.Start ();
		// One effect object is shared by three scripts; the Assert.Same checks below confirm that
		// no click replaced the field.
		GameObject effect = Scene.Object ("Effect"), manager = Scene.Object ("Manager");
		ManagerButtonClick button = manager.AddComponent<ManagerButtonClick> ();
		button.listToc = List (3);
		button.effect = effect;
		ManagerOnClickItem item = manager.AddComponent<ManagerOnClickItem> ();
		item.listMong = List (2, false);
		item.listStyleMong = List (2, false);
		item.effect = effect;
		ManagerUIClick ui = manager.AddComponent<ManagerUIClick> ();
		ui.listUI = List (2);
		ui.sonBong = Scene.Object ("SonBong", active: false);
		ManagerOnClickUI bar = manager.AddComponent<ManagerOnClickUI> ();
		bar.bgBar = Scene.Object ("BgBar");
		bar.listUI = List (2, false);
		ManagerTu tu = manager.AddComponent<ManagerTu> ();
		tu.mauTu = List (3, false);
		tu.mauTu [0].SetActive (true);
		tu.effect = effect;
		// Lets every script run one frame before any click.
		Engine.Frame ();

		// toc is static and the next test sets it to 1, so it is reset here.
		ManagerButtonClick.toc = 0;
		button.ClickChangeToc (1);
		Assert.False (button.listToc [0].activeSelf || button.listToc [2].activeSelf);
		Assert.True (button.listToc [1].activeSelf);
		Assert.Equal (1, ManagerButtonClick.toc);
		item.OnClickChangeMong (1);
		Assert.False (item.listMong [0].activeSelf || item.listStyleMong [0].activeSelf);
		Assert.True (item.listMong [1].activeSelf && item.listStyleMong [1].activeSelf);
		// Each click's sparkle is a copy of the prefab, gone after 3 seconds.
		Assert.Same (effect, item.effect);
		Assert.Same (effect, button.effect);
		Engine.Run (3.1f);
		// Instantiated copies carry the prefab name plus "(Clone)", as in Unity, so this Find sees
		// any sparkle still alive.
		Assert.True (GameObject.Find ("Effect(Clone)") == null);
		ui.ChangeUIButton (1);
		Assert.False (ui.listUI [0].activeSelf);
		Assert.True (ui.listUI [1].activeSelf);
		// ChangSonBong toggles sonBong: the first call shows it and the second hides it again.
		ui.ChangSonBong ();
		Assert.True (ui.sonBong.activeSelf);
		ui.ChangSonBong ();
		Assert.False (ui.sonBong.activeSelf);
		// OnClickMong(0) must move bgBar exactly to (1.95, 0) within half a second and show
		// listUI[0].
		bar.OnClickMong (0);
		Engine.Run (0.5f);
		Assert.Equal (new Vector3 (1.95f, 0f), bar.bgBar.transform.position);
		Assert.True (bar.listUI [0].activeSelf);
		tu.ChangeMauTu ();
		Assert.False (tu.mauTu [0].activeSelf);
		Assert.True (tu.mauTu [1].activeSelf);
		// The level load is deferred: Level6 becomes the loaded level only after the next frame.
		ui.NextScene ();
		Assert.NotEqual ("Level6", Application.loadedLevelName);
		Engine.Frame ();
		Assert.Equal ("Level6", Application.loadedLevelName);
	}

	[Fact]
	public void TheWardrobeWrapsToTheFirstColourAndAChoiceOutOfRangeHidesTheListAndKeepsTheLast () {
		Scene.Start ();
		GameObject manager = Scene.Object ("Manager");
		ManagerTu tu = manager.AddComponent<ManagerTu> ();
		tu.mauTu = List (3, false);
		tu.mauTu [2].SetActive (true);
		tu.effect = Scene.Object ("Effect");
		// Stepping past mauTu[2], the last colour, wraps around to mauTu[0].
		tu.ChangeMauTu ();
		Assert.True (tu.mauTu [0].activeSelf);
		Assert.False (tu.mauTu [2].activeSelf);

		ManagerButtonClick button = manager.AddComponent<ManagerButtonClick> ();
		button.listToc = List (3);
		ManagerButtonClick.toc = 1;
		// Index 3 is past the end of the three-item list, so every item ends hidden and toc keeps
		// its earlier 1.
		button.ClickChangeToc (3);
		Assert.DoesNotContain (button.listToc, o => o.activeSelf);
		Assert.Equal (1, ManagerButtonClick.toc);
	}

	[Fact]
	public void TheFlowersJugAndSpoonMakeTheBowlPourOutResetAndStartAgain () {
		AudioManager audio = Scene.Start ();
		// check is static, so it is cleared here to make the final assert prove that this run set
		// it.
		ManagerClickUI1.check = false;
		GameObject bowl = Body ("BatVang", "Untagged", -0.66f, -1.26f);
		bowl.AddComponent<Animator> ().enabled = false;
		Scene.Object ("BanTay", parent: bowl.transform);
		BatVang bat = bowl.AddComponent<BatVang> ();
		bat.nuocTrongBat = Faded ("NuocTrongBat");
		bat.nuocTim = Scene.Object ("NuocTim");
		bat.banTayChiThia = Scene.Object ("Hint", active: false);
		bat.panel = Scene.Object ("Panel");
		bat.audioClip = Scene.Clips (4);
		bat.audioClip2 = Scene.Clips (5) [4];
		bat.audioClip3 = Scene.Clips (6) [5];
		bat.hoa = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// The three flowers start at x = 2, 3.5 and 5 on y = 2.
			bat.hoa [i] = Body ("Hoa", "Hoa", 2f + 1.5f * i, 2f);
			bat.hoa [i].AddComponent<Dragable3> ();
		}
		GameObject spoon = Body ("Thia", "Thia", 3f, -3f);
		spoon.AddComponent<Thia> ();

		foreach (GameObject hoa in bat.hoa) {
			Scene.Drag (hoa.transform.position, bowl.transform.position);
		}
		// After 2 s nuocTim is at (0.344, -0.633) and the water is about half faded in; by 5 s it
		// is full and banTayChiThia shows.
		Engine.Run (2f);
		Assert.Equal (new Vector3 (0.344f, -0.633f), bat.nuocTim.transform.position);
		Assert.InRange (Alpha (bat.nuocTrongBat), 0.4f, 0.6f);
		Engine.Run (3f);
		Assert.True (bat.banTayChiThia.activeSelf);
		Assert.True (Alpha (bat.nuocTrongBat) >= 1f);

		// Drags the spoon a step a frame from its start to the bowl's edge and lets go there.
		Vector3 start = spoon.transform.position, home = bowl.transform.position;
		// edge lies on the line from the bowl to the spoon's start, 0.9 from the bowl. start −
		// home = (3.66, -1.74), about 4.05 long, so edge ≈ (-0.66, -1.26) + (0.81, -0.39) ≈ (0.15,
		// -1.65).
		Vector3 edge = home + (start - home) * (0.9f / (start - home).magnitude);
		Engine.Press (start);
		// i runs from 0 to 10 inclusive, 11 frames, so the last Move lands exactly on edge.
		for (int i = 0; i <= 10; i++) {
			Engine.Move (start + (edge - start) * (i / 10f));
			Engine.Frame ();
		}
		Engine.Release ();
		Engine.Frame ();
		// On release the spoon snaps back to its start. The bowl gets the Quay trigger, audioClip3
		// loops, and the first flower returns to (2,2) with its renderer off.
		Assert.Equal (start, spoon.transform.position);
		Assert.Contains ("Quay", bowl.GetComponent<Animator> ().triggers);
		Assert.Equal (bat.audioClip3, audio.loopSource.clip);
		Assert.True (audio.loopSource.loop);
		Assert.Equal (new Vector3 (2f, 2f), bat.hoa [0].transform.position);
		Assert.False (bat.hoa [0].GetComponent<SpriteRenderer> ().enabled);
		// At 6.5 s the bowl's z angle is 330 and the water is part drained. By 10 s it is empty,
		// upright and home, the flowers are visible, panel is destroyed and check is set.
		Engine.Run (6.5f);
		Assert.Equal (330f, bowl.transform.eulerAngles.z);
		Assert.InRange (Alpha (bat.nuocTrongBat), 0.6f, 0.9f);
		Engine.Run (3.5f);
		Assert.True (Alpha (bat.nuocTrongBat) <= 0f);
		Assert.Equal (0f, bowl.transform.eulerAngles.z);
		Assert.Equal (new Vector3 (-0.66f, -1.26f), bowl.transform.position);
		Assert.True (bat.hoa [2].GetComponent<SpriteRenderer> ().enabled);
		Assert.True (bat.panel == null);
		Assert.True (ManagerClickUI1.check);
		// Waits six more seconds with no input before counting the triggers.
		Engine.Run (6f);
		// One stir: each trigger is set once.
		Assert.Equal (1, bowl.GetComponent<Animator> ().triggers.FindAll (t => t == "Quay").Count);
		Assert.Equal (1, bowl.GetComponent<Animator> ().triggers.FindAll (t => t == "KhongQuay").Count);
		Assert.Equal (new Vector3 (-0.66f, -1.26f), bowl.transform.position);

		// A second round of flowers must start the fill again from empty: about half after 2 s.
		foreach (GameObject hoa in bat.hoa) {
			Scene.Drag (hoa.transform.position, bowl.transform.position);
		}
		Engine.Run (2f);
		Assert.InRange (Alpha (bat.nuocTrongBat), 0.4f, 0.6f);
	}
}
