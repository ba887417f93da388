/*
 * Runs a three-step tap sequence in which each tap slides this object to a fixed position and
 * moves the banTayNext hints forward. The step is chosen by indexBan. Step 2 instead ends in a
 * dialogue between two characters with popups and clips, then shows panel. Update keeps the
 * collider in step with the first child, so taps register only while that child is active.
 */
using UnityEngine;
using System.Collections;

public class Ban : MonoBehaviour {

	public GameObject[] banTayNext;
	public int indexBan;
	public AudioClip[] audioClip;
	public AudioClip[] audioClip1;

	public GameObject popUp1;
	public GameObject popUp2;
	public GameObject nvNu;
	public GameObject nvCoGiao;
	public GameObject buttonNext;
	public AudioClip audioClipEnd;

	public GameObject panel;

	public GameObject bar;
	public AudioClip audioClip2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame: the CircleCollider2D, and with it OnMouseDown, is on only while
		// child 0 is active.
		if (transform.GetChild (0).gameObject.activeSelf == true) {
			transform.GetComponent<CircleCollider2D> ().enabled = true;
		} else {
			transform.GetComponent<CircleCollider2D> ().enabled = false;
		}

	}
	void OnMouseDown()
	{
	
		AudioManager.audioManager.PlaySingle (audioClip2);
		// The loop starts a single coroutine exactly when 0 <= indexBan < banTayNext.Length; any
		// other index plays only the click sound.
		for (int i = 0; i < banTayNext.Length; i++) {
			if (indexBan == i) {
				StartCoroutine (DelayTime ());
			}
		}
	}
	/// <summary>
	/// banTayNext needs at least three entries, since steps 0 and 1 activate the next index;
	/// audioClip needs indexBan+1 clips.
	/// </summary>
	IEnumerator DelayTime()
	{ if (indexBan == 0) {
			iTween.MoveTo(transform.gameObject,iTween.Hash("position",new Vector3(-0.68f,-3.35f),"time",0.5f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.5f);
			banTayNext [1].SetActive (true);
			banTayNext [0].SetActive (false);
			AudioManager.audioManager.PlaySingle (audioClip [0]);
		}
		if (indexBan == 1) {
			iTween.MoveTo(transform.gameObject,iTween.Hash("position",new Vector3(-0.72f,-2.85f),"time",0.5f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.5f);
			banTayNext [2].SetActive (true);
			banTayNext [1].SetActive (false);
			AudioManager.audioManager.PlaySingle (audioClip [1]);
		}
		// Each 0.5 s wait matches the 0.5 s tween, so a character has arrived before its popup
		// shows; popUp1 stays about 4 s and popUp2 about 2.7 s.
		if (indexBan == 2) {
			iTween.MoveTo(transform.gameObject,iTween.Hash("position",new Vector3(-0.74f,-1.82f),"time",0.5f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.5f);
			banTayNext [2].SetActive (false);
			AudioManager.audioManager.PlaySingle (audioClip [2]);
			yield return new WaitForSeconds(0.5f);

			nvNu.SetActive(true);
			bar.SetActive(true);
			iTween.MoveTo (nvNu, iTween.Hash ("position", new Vector3 (-1.51f, -3.42f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
			yield return new WaitForSeconds(0.5f);
			AudioManager.audioManager.PlaySingle (audioClip1 [0]);
			popUp1.SetActive(true);
			yield return new WaitForSeconds (4f);
			iTween.MoveTo (nvNu, iTween.Hash ("position", new Vector3 (-4f, -3.42f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
			popUp1.SetActive(false);
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo (nvCoGiao, iTween.Hash ("position", new Vector3 (-1.33f, -2.27f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
			yield return new WaitForSeconds(0.5f);
			AudioManager.audioManager.PlaySingle (audioClip1 [1]);
			popUp2.SetActive(true);
			yield return new WaitForSeconds (2.7f);
			iTween.MoveTo (nvCoGiao, iTween.Hash ("position", new Vector3 (-5f, -2.27f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
			popUp2.SetActive(false);
			buttonNext.SetActive(false);
			bar.SetActive(false);
			yield return new WaitForSeconds(1f);
			AudioManager.audioManager.PlaySingle (audioClipEnd);
			panel.SetActive (true);
		}
	}
}
