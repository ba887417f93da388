/*
 * Fills a loading bar over loaddingTime seconds, then loads NameLoadLevel; index is static, so it
 * counts loads across scenes, and interstitials show only for the first ten.
 */
using UnityEngine.UI;
using UnityEngine;

public class Loadding : MonoBehaviour {
	public float loaddingTime;
	public Image loaddingBar;
	public string NameLoadLevel;
	public static int index;
	// Use this for initialization
	void Start () {
		loaddingBar.fillAmount = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (loaddingBar.fillAmount <= 1) 
		{
			loaddingBar.fillAmount += 1f/loaddingTime * Time.deltaTime;
		}
		if (loaddingBar.fillAmount == 1) {
			index ++;
			Application.LoadLevel (NameLoadLevel);
			if (index < 11) {
				GameManager.ShowInterStitial ();
			}
	
		}
	}
}
