/*
 * Checks the loader, level select, audio manager, banner and quit dialog in the simulated scene.
 * Side effects such as ad requests, Application.Quit and OpenURL are read from Scene.Log, a
 * StringWriter. Take returns what was written so far and empties the log, so each assert sees only
 * the lines since the last Take. Static fields such as Loadding.index and ManagerChooseLevel.check
 * are set before the components that read them are built.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests {
	static string Take (StringWriter log) {
		// Dropping \r lets the expected strings use \n whatever newline the writer emits.
		string s = log.ToString ().Replace ("\r", "");
		log.GetStringBuilder ().Clear ();
		return s;
	}

	static Loadding Load (string level) {
		Loadding l = Scene.Object ("Loadding").AddComponent<Loadding> ();
		l.loaddingTime = 1f;
		l.loaddingBar = l.gameObject.AddComponent<Image> ();
		l.NameLoadLevel = level;
		return l;
	}

	[Fact]
	public void TheBarFillsThenTheLevelLoadsWithAnInterstitial () {
		Scene.Start ();
		Loadding.index = 0;
		StringWriter log = Scene.Log ();
		Loadding l = Load ("ChooseLevel");
		// At half the one-second loading time, fillAmount is 0.5 to three decimals and nothing is
		// logged. By 1.02 s the loader object is gone, ChooseLevel is loaded, and exactly one
		// interstitial line is logged.
		Engine.Run (0.5f);
		Assert.Equal (0.5f, l.loaddingBar.fillAmount, 3);
		Assert.True (l != null);
		Assert.Empty (log.ToString ());
		Engine.Run (0.52f);
		Assert.True (l == null);
		Assert.Equal ("ChooseLevel", Application.loadedLevelName);
		Assert.Equal ("Ads: interstitial\n", Take (log));
	}

	[Fact]
	public void OnlyTheFirstTenLoadsAskForAnInterstitial () {
		Scene.Start ();
		// Starting from index 9, one load still logs an interstitial and the next one logs
		// nothing, while its level still loads.
		Loadding.index = 9;
		StringWriter log = Scene.Log ();
		Load ("Level1");
		Engine.Run (1.1f);
		Assert.Equal ("Ads: interstitial\n", Take (log));
		Load ("Level2");
		Engine.Run (1.1f);
		Assert.Equal ("Level2", Application.loadedLevelName);
		Assert.Empty (log.ToString ());
	}

	/// <summary>
	/// check is set before the component is added. The ten buttons are named Level2 to Level11,
	/// each with the children Open (hidden), Locked (shown) and Hand (hidden) in that order, so
	/// Shows' child 0, 1, 2 mean Open, Locked, Hand.
	/// </summary>
	static ManagerChooseLevel Choose (bool check) {
		ManagerChooseLevel.check = check;
		ManagerChooseLevel m = Scene.Object ("ChooseLevel").AddComponent<ManagerChooseLevel> ();
		m.btnChooseLevel = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			Transform b = (m.btnChooseLevel [i] = Scene.Object ("Level" + (i + 2))).transform;
			Scene.Object ("Open", active: false, parent: b);
			Scene.Object ("Locked", parent: b);
			Scene.Object ("Hand", active: false, parent: b);
		}
		m.panel = Scene.Object ("Panel");
		m.banTaylv1 = Scene.Object ("Hand1");
		Engine.Frame ();
		return m;
	}

	static bool Shows (ManagerChooseLevel m, int button, int child) {
		return m.btnChooseLevel [button].transform.GetChild (child).gameObject.activeSelf;
	}

	[Fact]
	public void OpenLevelsShowOpenAndTheHandPointsAtTheNewest () {
		Scene.Start ();
		PlayerPrefs.SetInt ("Level2", 2);
		PlayerPrefs.SetInt ("Level3", 3);
		ManagerChooseLevel m = Choose (false);
		// With Level2 and Level3 saved, buttons 0 and 1 show Open instead of Locked, and only
		// button 1, the newest, shows the hand. Button 2 stays closed, and Hand1 and the panel
		// stay hidden.
		Assert.True (Shows (m, 0, 0) && !Shows (m, 0, 1) && Shows (m, 1, 0) && !Shows (m, 1, 1) && Shows (m, 1, 2));
		Assert.False (Shows (m, 0, 2) || Shows (m, 2, 0) || m.banTaylv1.activeSelf || m.panel.activeSelf);

		Scene.Start ();
		StringWriter log = Scene.Log ();
		// With check true, Hand1 and the panel show, button 0 stays Locked even though Level2 is
		// saved, and nothing is logged.
		PlayerPrefs.SetInt ("Level2", 5);
		m = Choose (true);
		Assert.Empty (log.ToString ());
		Assert.True (m.banTaylv1.activeSelf && m.panel.activeSelf && Shows (m, 0, 1));
		Assert.False (Shows (m, 0, 0) || Shows (m, 0, 2));
	}

	[Fact]
	public void MusicEffectsAndLoopsPlayAndOneManagerSurvivesLevelLoads () {
		AudioManager audio = Scene.Start ();
		AudioClip[] c = Scene.Clips (3);
		Scene.Object ("Music").AddComponent<PlayMusic> ().audioClip = c [0];
		MainStatic main = Scene.Object ("MainStatic").AddComponent<MainStatic> ();
		Engine.Frame ();
		Assert.True (audio.musicSource.isPlaying && audio.musicSource.loop);
		Assert.Same (c [0], audio.musicSource.clip);
		audio.PlaySingle (c [1]);
		Assert.True (audio.efxSource.isPlaying);
		Assert.Same (c [1], audio.efxSource.clip);
		// PlaySingle(null) leaves efxSource not playing.
		audio.PlaySingle (null);
		Assert.False (audio.efxSource.isPlaying);
		audio.PlaySingleLoop (c [2]);
		// Stopping a clip other than the looping one leaves the loop playing; stopping c[2] ends
		// it.
		audio.StopSingle (c [1]);
		Assert.True (audio.loopSource.isPlaying && audio.loopSource.loop);
		audio.StopSingle (c [2]);
		Assert.False (audio.loopSource.isPlaying);

		// A second AudioManager and MainStatic added after a level load must be destroyed within a
		// frame. The first ones survive, and AudioManager.audioManager still refers to the first.
		Application.LoadLevel ("Level2");
		Engine.Frame ();
		AudioManager audio2 = Scene.Object ("AudioManager").AddComponent<AudioManager> ();
		MainStatic main2 = Scene.Object ("MainStatic").AddComponent<MainStatic> ();
		Engine.Frame ();
		Assert.True (audio2 == null && main2 == null && audio != null && main != null);
		Assert.Same (audio, AudioManager.audioManager);
	}

	[Fact]
	public void BannerStatusZeroHidesOneShowsOthersLeaveIt () {
		Scene.Start ();
		StringWriter log = Scene.Log ();
		for (int s = 0; s < 3; s++) {
			// The banners are built with status 0, 1 and 2 in that order, so the log reads hide,
			// then show, with nothing for status 2.
			Scene.Object ("Banner").AddComponent<ManagerBanner> ().status = s;
		}
		Engine.Frame ();
		Assert.Equal ("Ads: hide banner\nAds: show banner\n", Take (log));
	}

	/// <summary>
	/// Online shows bg1, rateButt, frames, no1, yes1, img1 and img2 and hides bg2, no2 and yes2;
	/// offline is the reverse.
	/// </summary>
	static void Layout (DialogQuit q, bool online) {
		foreach (GameObject o in new[] { q.bg1, q.rateButt, q.frames, q.no1, q.yes1, q.img1, q.img2 }) {
			Assert.Equal (online, o.activeSelf);
		}
		foreach (GameObject o in new[] { q.bg2, q.no2, q.yes2 }) {
			Assert.Equal (!online, o.activeSelf);
		}
	}

	[Fact]
	public void TheQuitDialogFollowsTheConnectionAndItsButtonsWork () {
		Scene.Start ();
		StringWriter log = Scene.Log ();
		TestConnect net = Scene.Object ("LoadAdsApp").AddComponent<TestConnect> ();
		GameObject dialog = Scene.Object ("DialogQuit", active: false);
		DialogQuit q = dialog.AddComponent<DialogQuit> ();
		q.rateButt = Scene.Object ("Rate");
		q.bg1 = Scene.Object ("Bg1");
		q.bg2 = Scene.Object ("Bg2");
		q.frames = Scene.Object ("Frames");
		q.no1 = Scene.Object ("No1");
		q.no2 = Scene.Object ("No2");
		q.yes1 = Scene.Object ("Yes1");
		q.yes2 = Scene.Object ("Yes2");
		(q.img1 = Scene.Object ("img1")).AddComponent<AppInAppAdsZoneB> ();
		(q.img2 = Scene.Object ("img2")).AddComponent<AppInAppAdsZoneB> ();
		// Fields are filled while the dialog is inactive, so the layout is chosen when it is
		// activated; offline here.
		dialog.SetActive (true);
		Layout (q, false);
		FullScreen full = GameObject.Find ("Main Camera").AddComponent<FullScreen> ();
		// Offline, with the banner flag still unset, ContinueGame logs nothing.
		q.ContinueGame ();
		Assert.Empty (log.ToString ());

		// Once connected, reactivating picks the online layout, and each img logs a show line.
		net.Connected = true;
		dialog.SetActive (true);
		Layout (q, true);
		Assert.Equal ("Ads: show img1\nAds: show img2\n", Take (log));

		// With EnableBanner set and time paused, ContinueGame hides the dialog and restores
		// timeScale to 1.
		full.EnableBanner = true;
		Time.timeScale = 0f;
		q.ContinueGame ();
		Assert.False (dialog.activeSelf);
		Assert.Equal (1f, Time.timeScale);
		net.Connected = false;
		dialog.SetActive (true);
		Layout (q, false);
		q.QuitGame ();
		q.MoreGame ();
		// Nothing is taken after ContinueGame. The log therefore holds its banner line, then the
		// two stop lines, Application.Quit, and MoreGame's OpenURL built from DialogQuit.myURL, in
		// that order.
		Assert.Equal ("Ads: show banner (MyAdsManager)\nAds: stop img1\nAds: stop img2\nApplication.Quit\nApplication.OpenURL market://details?id=" + DialogQuit.myURL + "\n", Take (log));
	}
}
