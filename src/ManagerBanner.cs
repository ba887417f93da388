using UnityEngine;

public class ManagerBanner : MonoBehaviour {
	public int status;
	// Use this for initialization
	void Start () {
	// 0 hides the banner, 1 shows it, and any other value leaves it as it is.
	if (status == 0) {
			GameManager.HideBanner ();
		} else if (status == 1) {
			GameManager.ShowBanner ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
