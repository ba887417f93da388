// Stand-in for the ad service's in-app ad image: no ads are shown; each call prints what was asked.
using UnityEngine;

public class AppInAppAdsZoneB : MonoBehaviour {
	public void ShowAds () {
		Debug.Log ("Ads: show " + gameObject.name);
	}

	public void disableShit () {
		Debug.Log ("Ads: stop " + gameObject.name);
	}
}
