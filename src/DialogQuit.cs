/*
 * Quit dialog with two layouts, chosen by the Connected flag of the TestConnect component on the
 * LoadAdsApp object. When connected it shows bg1, rateButt, frames, no1, yes1 and the ad images
 * img1 and img2; otherwise it shows bg2, no2 and yes2. Awake caches that component and sets the
 * layout. OnEnable reapplies the layout each time the dialog is shown and starts or stops the ads.
 * The buttons quit, resume the game, or open the store page.
 */
using UnityEngine;

public class DialogQuit : MonoBehaviour {

	public GameObject rateButt,bg1, bg2, frames;
	public GameObject no1, no2, yes1, yes2;
	public GameObject img1, img2;

	private TestConnect Connect;

	public static string myURL = "net.example.HighSchoolGirlsSalon";



	// Use this for initialization
	void Start () {
	
	}

	void Awake()
	{
		Connect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect> ();
		if (Connect.Connected) {
			bg2.SetActive (false);
			bg1.SetActive(true);
			rateButt.SetActive(true);
			frames.SetActive(true);
			
			no1.SetActive(true);
			yes1.SetActive(true);
			
			no2.SetActive(false);
			yes2.SetActive(false);
			
			img1.SetActive(true);
			img2.SetActive(true);
		
			
		}
		else {
			rateButt.SetActive(false);
			
			bg1.SetActive(false);
			bg2.SetActive(true);
			frames.SetActive(false);
			
			no1.SetActive(false);
			yes1.SetActive(false);
			
			no2.SetActive(true);
			yes2.SetActive(true);
			
			img1.SetActive(false);
			img2.SetActive(false);
			
		}
	}
	/// <summary>
	/// Unity runs Awake before OnEnable, so Connect is already cached here, and the flag is read
	/// again on every enable.
	/// </summary>
	void OnEnable()
	{
		if (Connect.Connected) {
			bg2.SetActive (false);
			bg1.SetActive(true);
			rateButt.SetActive(true);
			frames.SetActive(true);
			
			no1.SetActive(true);
			yes1.SetActive(true);
			
			no2.SetActive(false);
			yes2.SetActive(false);
			
			img1.SetActive(true);
			img2.SetActive(true);
			
			
			img1.GetComponent<AppInAppAdsZoneB>().ShowAds();
			
			img2.GetComponent<AppInAppAdsZoneB>().ShowAds();
		} else {
			rateButt.SetActive(false);
			
			bg1.SetActive(false);
			bg2.SetActive(true);
			frames.SetActive(false);
			
			no1.SetActive(false);
			yes1.SetActive(false);
			
			no2.SetActive(true);
			yes2.SetActive(true);
			
			
			if(img1.activeSelf) {
				img1.GetComponent<AppInAppAdsZoneB>().disableShit();
			}
			
			if(img2.activeSelf) {
				img2.GetComponent<AppInAppAdsZoneB>().disableShit();
			}
			
			img1.SetActive(false);
			img2.SetActive(false);
			
		}
	}

	/// <summary>
	/// Switches to the disconnected layout but leaves img1 and img2 as they are.
	/// </summary>
	public void disableA() {
		rateButt.SetActive(false);
		
		bg1.SetActive(false);
		bg2.SetActive(true);
		frames.SetActive(false);
		
		no1.SetActive(false);
		yes1.SetActive(false);
		
		no2.SetActive(true);
		yes2.SetActive(true);
	}



	// Update is called once per frame
	void Update () {
	
	}

	// yes
	public void QuitGame()
	{
		if (MainStatic.CHECK_VOLUM) {
			AudioListener.pause = false;
		}
		Time.timeScale = 1f;
		Application.Quit();
	}

	// continue
	public void ContinueGame()
	{
		// Audio is unpaused only when MainStatic.CHECK_VOLUM is set, and a timeScale of 1 restores
		// normal game time.
		if (MainStatic.CHECK_VOLUM) {
			AudioListener.pause = false;
		}
		Time.timeScale = 1f;

		// The banner comes back only if the FullScreen component on Main Camera has EnableBanner
		// set.
		if (GameObject.Find ("Main Camera").GetComponent<FullScreen>().EnableBanner) {
			MyAdsManager.ShowBanner();
		}

		gameObject.SetActive(false);

	}

	public void MoreGame()
	{
		Application.OpenURL("market://details?id=" + myURL);
	}
	public void OtherGame()
	{
		
	}
}
