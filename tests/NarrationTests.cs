/*
 * Drives each narration, star and small-effect component through simulated time and input, then
 * checks the objects it switches, the positions it moves them to and the clip left on the
 * AudioManager's effects source. Each test calls Scene.Start first, which resets the shared engine
 * state, seeds Random and builds a fresh AudioManager. Only after that does it add the component
 * and fill its fields, so every component starts against a clean scene. Engine.Run calls add up,
 * so a check after Run(0.6f) and then Run(3.6f) describes the scene at 4.2 seconds.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class NarrationTests {
	/// <summary>
	/// Objects default to inactive because popups, hints and skip buttons must start hidden, so a
	/// later activeSelf of true shows that the component turned them on.
	/// </summary>
	static GameObject O (bool active = false) {
		return Scene.Object ("O", active: active);
	}

	/// <summary>
	/// Speakers, bin and bar start active while the three popups, the hint and the skip button
	/// start inactive. The three clips line up with the three speeches asserted in order below.
	/// </summary>
	static ManagerNvNoi Noi () {
		ManagerNvNoi noi = O (true).AddComponent<ManagerNvNoi> ();
		noi.thungRac = O (true);
		noi.nvNam = O (true);
		noi.nvNu = O (true);
		noi.bar = O (true);
		noi.popUp1 = O ();
		noi.popUp2 = O ();
		noi.popUp3 = O ();
		noi.banTayNext = O ();
		noi.btnSkip = O ();
		noi.audioClip = Scene.Clips (3);
		return noi;
	}

	// Skips, runs long after: no voice comes back.
	static void Skip (float at, System.Action disableBar) {
		Engine.Run (at);
		disableBar ();
		Engine.Run (12f);
		// The effects source must still hold no clip twelve seconds later, so nothing queued
		// before the skip went on to play a voice.
		Assert.Null (AudioManager.audioManager.efxSource.clip);
	}

	[Fact]
	public void TheOpeningTalkBringsEachSpeakerInAndEndsWithTheBinAndTheHint () {
		AudioSource efx = Scene.Start ().efxSource;
		ManagerNvNoi noi = Noi ();
		// At 0.6 seconds the first popup and the skip button are up, the female speaker is in
		// place and clip 0 is playing.
		Engine.Run (0.6f);
		Assert.True (noi.popUp1.activeSelf && noi.btnSkip.activeSelf);
		Assert.Equal (new Vector3 (-1.51f, -3.42f), noi.nvNu.transform.position);
		Assert.Equal (noi.audioClip [0], efx.clip);
		Engine.Run (3.6f);
		Assert.False (noi.popUp1.activeSelf);
		Assert.True (noi.popUp2.activeSelf);
		Assert.Equal (new Vector3 (1.63f, -3.15f), noi.nvNam.transform.position);
		Assert.Equal (noi.audioClip [1], efx.clip);
		// By 12.2 seconds in total the talk is over: the bar, popups and skip button are hidden
		// and only the next hint remains.
		Engine.Run (8f);
		Assert.False (noi.popUp2.activeSelf || noi.popUp3.activeSelf || noi.bar.activeSelf || noi.btnSkip.activeSelf);
		Assert.True (noi.banTayNext.activeSelf);
		Assert.Equal (noi.audioClip [2], efx.clip);
		Assert.Equal (new Vector3 (-1.8f, 0.04f), noi.thungRac.transform.position);
		// Only x is checked for the departing speakers, who end off screen on opposite sides at -4
		// and 6.
		Assert.Equal (-4f, noi.nvNu.transform.position.x);
		Assert.Equal (6f, noi.nvNam.transform.position.x);
	}

	[Fact]
	public void SkippingEachTalkMidwayGivesItsEndStateAndNothingResumes () {
		Scene.Start ();
		ManagerNvNoi noi = Noi ();
		Skip (1f, noi.DisableBar);
		// Unity's == reports destroyed objects as null while the C# reference can still read their
		// fields, so this checks that the skip destroyed the manager and these parts.
		Assert.True (noi == null && noi.nvNam == null && noi.popUp1 == null && noi.btnSkip == null);
		Assert.False (noi.nvNu.activeSelf || noi.bar.activeSelf);
		Assert.True (noi.banTayNext.activeSelf);
		Assert.Equal (new Vector3 (-1.8f, 0.04f), noi.thungRac.transform.position);

		Scene.Start ();
		ManagerNv5 nv5 = O (true).AddComponent<ManagerNv5> ();
		nv5.nvPhu = O (true);
		nv5.nvNu = O (true);
		nv5.groupItem1 = O (true);
		nv5.popUp1 = O ();
		nv5.popUp2 = O ();
		nv5.popUp3 = O ();
		nv5.btnSkip = O ();
		// One clip fills all three slots, since only the end state after a skip is checked here.
		nv5.audioClip1 = nv5.audioClip2 = nv5.audioClip3 = Scene.Clips (1) [0];
		Skip (5f, nv5.DisableBar);
		Assert.True (nv5 == null && nv5.nvPhu == null && nv5.nvNu == null && nv5.popUp2 == null && nv5.btnSkip == null);
		Assert.Equal (new Vector3 (0f, -3.16f), nv5.groupItem1.transform.position);

		Scene.Start ();
		ManagerNv8 nv8 = O (true).AddComponent<ManagerNv8> ();
		nv8.nvNam = O (true);
		nv8.nvNu = O (true);
		nv8.groupItem1 = O (true);
		nv8.bg = O (true);
		nv8.bg1 = O ();
		nv8.chuNam = O ();
		nv8.chuNu = O ();
		nv8.btnSkip = O ();
		nv8.audioClip = Scene.Clips (2);
		Skip (3.2f, nv8.DisableBar);
		// The skip at 3.2 seconds has to swap bg for bg1 and still move groupItem1 to its resting
		// point.
		Assert.True (nv8.nvNam == null && nv8.nvNu == null && nv8.chuNam == null && nv8.btnSkip == null);
		Assert.False (nv8.bg.activeSelf);
		Assert.True (nv8.bg1.activeSelf);
		Assert.Equal (new Vector3 (0f, -3.16f), nv8.groupItem1.transform.position);
	}

	[Fact]
	public void TheIntroHostTalksThreeTimesThenLeavesAndClosesThePanel () {
		AudioSource efx = Scene.Start ().efxSource;
		ManagerNvNoiInTro intro = O (true).AddComponent<ManagerNvNoiInTro> ();
		intro.nvNu = O (true);
		intro.panel = O (true);
		intro.bar = O (true);
		intro.popUp1 = O ();
		intro.popUp2 = O ();
		intro.popUp3 = O ();
		intro.btnSkip = O ();
		intro.chosse1 = Scene.Clips (1) [0];
		intro.choose2 = Scene.Clips (1) [0];
		Engine.Run (0.6f);
		Assert.True (intro.popUp1.activeSelf && intro.btnSkip.activeSelf);
		Assert.Equal (intro.chosse1, efx.clip);
		// The timings add up to 0.6, 10.6, 19.6, 24 and 24.1 seconds, so the panel closes within
		// the last tenth of a second.
		Engine.Run (10f);
		Assert.False (intro.popUp1.activeSelf);
		Assert.True (intro.popUp2.activeSelf);
		Assert.Equal (intro.choose2, efx.clip);
		Engine.Run (9f);
		Assert.True (intro.popUp3.activeSelf);
		Engine.Run (4.4f);
		Assert.True (intro.panel.activeSelf);
		Engine.Run (0.1f);
		Assert.False (intro.panel.activeSelf || intro.bar.activeSelf || intro.btnSkip.activeSelf || intro.popUp2.activeSelf);
		Assert.Equal (new Vector3 (-6f, -1.79f), intro.nvNu.transform.position);
	}

	[Fact]
	public void TheSingleSpeakersTalkThenShowTheirHint () {
		AudioSource efx = Scene.Start ().efxSource;
		NvChinh chinh = O (true).AddComponent<NvChinh> ();
		Animator animator = chinh.gameObject.AddComponent<Animator> ();
		chinh.mtime = 3;
		chinh.banTayNext = O ();
		chinh.audioClip = Scene.Clips (1) [0];
		// The animator trigger and the clip both start on the first frame, while the hint waits
		// until mtime (3 s) has passed, between 2.9 and 3.1 s.
		Engine.Frame ();
		Assert.Equal (new[] { "An" }, animator.triggers);
		Assert.Equal (chinh.audioClip, efx.clip);
		Engine.Run (2.9f);
		Assert.False (chinh.banTayNext.activeSelf);
		Engine.Run (0.2f);
		Assert.True (chinh.banTayNext.activeSelf);
		Assert.Equal (new[] { "An", "CuoiMim" }, animator.triggers);

		efx = Scene.Start ().efxSource;
		NvNoi4 noi4 = O (true).AddComponent<NvNoi4> ();
		noi4.nvNu = O (true);
		noi4.banTayNext = O ();
		noi4.audioClip = Scene.Clips (1) [0];
		Engine.Run (0.6f);
		Assert.Equal (new Vector3 (-1.62f, -3.3f), noi4.nvNu.transform.position);
		Assert.Equal (noi4.audioClip, efx.clip);
		// The hint for NvNoi4 appears between 6.9 and 7.1 seconds, after the speaker has moved off
		// to x = -6.
		Engine.Run (6.3f);
		Assert.False (noi4.banTayNext.activeSelf);
		Engine.Run (0.2f);
		Assert.True (noi4.banTayNext.activeSelf);
		Assert.Equal (-6f, noi4.nvNu.transform.position.x);
	}

	[Fact]
	public void TheFinishPanelShowsTwoStarsThenTheThirdOnARollOfTwoOrMore () {
		// The stars show at about 0.5, 1 and 1.5 seconds. The test expects the third star with
		// seed 9 and not with seed 1, so the random roll decides only that last one.
		foreach (int seed in new[] { 1, 9 }) {
			Scene.Start ();
			Random.InitState (seed);
			PanelFinish panel = O (true).AddComponent<PanelFinish> ();
			panel.sao1 = O ();
			panel.sao2 = O ();
			panel.sao3 = O ();
			Engine.Run (0.46f);
			Assert.False (panel.sao1.activeSelf);
			Engine.Run (0.08f);
			Assert.True (panel.sao1.activeSelf);
			Assert.False (panel.sao2.activeSelf);
			Engine.Run (0.5f);
			Assert.True (panel.sao2.activeSelf);
			Assert.False (panel.sao3.activeSelf);
			Engine.Run (0.5f);
			Assert.Equal (seed == 9, panel.sao3.activeSelf);
		}
	}

	[Fact]
	public void TheSmallPartsSlideInLeanTowardThePointerFollowTheirHintAndLogPresses () {
		Scene.Start ();
		GameObject scroll = O (true);
		scroll.transform.position = new Vector3 (8f, 1f);
		scroll.AddComponent<MoveScroll> ();
		GameObject eyes = O (true);
		eyes.transform.localPosition = new Vector3 (1f, 1f);
		eyes.AddComponent<MoveMat> ();
		GameObject circle = O (true);
		CircleCollider2D collider = circle.AddComponent<CircleCollider2D> ();
		GameObject hint = Scene.Object ("Hint", active: false, parent: circle.transform);
		circle.AddComponent<CheckCicle> ();
		// The pointer sits at (4, 5), three right of and four above the eyes at (1, 1).
		Engine.Move (new Vector3 (4f, 5f));
		Engine.Run (1.9f);
		Assert.NotEqual (0f, scroll.transform.position.x);
		// The expected values are a step of 0.02 along the unit direction (0.6, 0.8) toward the
		// pointer: 1 + 0.012 and 1 + 0.016.
		Assert.Equal (1.012f, eyes.transform.localPosition.x, 4);
		Assert.Equal (1.016f, eyes.transform.localPosition.y, 4);
		// The circle's collider stays off while its child hint is inactive and turns back on once
		// the hint is shown.
		Assert.False (collider.enabled);
		hint.SetActive (true);
		Engine.Run (0.2f);
		// The scroll starts at x = 8, is still moving at 1.9 seconds and has reached x = 0 by 2.1
		// seconds.
		Assert.Equal (new Vector3 (0f, 1f), scroll.transform.position);
		Assert.True (collider.enabled);
		var log = Scene.Log ();
		SelectableEventHelper helper = O (true).AddComponent<SelectableEventHelper> ();
		helper.OnPointerDown (new PointerEventData ());
		helper.OnPointerUp (new PointerEventData ());
		// Console lines are joined with "|" so that the pointer-down and pointer-up messages can
		// be compared in order as one string.
		Assert.Equal ("Click|Not Click|", log.ToString ().Replace (System.Environment.NewLine, "|"));
	}
}
