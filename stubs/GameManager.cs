// Stand-in for the ad service's GameManager: no ads are shown; each call prints what was asked.
using UnityEngine;

public class GameManager : MonoBehaviour {
	public static void ShowInterStitial () {
		Debug.Log ("Ads: interstitial");
	}

	public static void ShowBanner () {
		Debug.Log ("Ads: show banner");
	}

	public static void HideBanner () {
		Debug.Log ("Ads: hide banner");
	}
}
