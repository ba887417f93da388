// Stand-in for the ad service's MyAdsManager: no ads are shown; the call prints what was asked.
using UnityEngine;

public class MyAdsManager : MonoBehaviour {
	public static void ShowBanner () {
		Debug.Log ("Ads: show banner (MyAdsManager)");
	}
}
