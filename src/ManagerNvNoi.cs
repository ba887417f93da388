/*
 * Plays an intro dialogue at scene start: nvNu, then nvNam, then nvNu again slide in, show a popup
 * with a clip and slide out. After that the bin moves into view and the next hint appears. btnSkip
 * is visible during the dialogue. DisableBar jumps to the same end state at once and destroys the
 * speakers, the popups and this controller.
 */
using UnityEngine;
using System.Collections;

public class ManagerNvNoi : MonoBehaviour {

	public GameObject nvNam;
	public GameObject nvNu;
	public GameObject popUp1;
	public GameObject popUp2;
	public GameObject popUp3;
	public GameObject bar;
	public GameObject banTayNext;
	public GameObject thungRac;
	public AudioClip[] audioClip;

	public GameObject btnSkip;
	// Use this for initialization
	void Start () {
		StartCoroutine (DelayTime ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each 0.5 s wait matches the 0.5 s tween, so a speaker is in place before its popup shows;
	/// audioClip needs three clips.
	/// </summary>
	IEnumerator DelayTime()
	{
		iTween.MoveTo (nvNu, iTween.Hash ("position", new Vector3 (-1.51f, -3.42f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds (0.5f);
		btnSkip.SetActive (true);
		AudioManager.audioManager.PlaySingle (audioClip [0]);
		popUp1.SetActive(true);
		yield return new WaitForSeconds (2.6f);
		iTween.MoveTo (nvNu, iTween.Hash ("position", new Vector3 (-4f, -3.42f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		popUp1.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (nvNam, iTween.Hash ("position", new Vector3 (1.63f, -3.15f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(0.5f);
		AudioManager.audioManager.PlaySingle (audioClip [1]);
		popUp2.SetActive(true);
		yield return new WaitForSeconds (2.9f);
		iTween.MoveTo (nvNam, iTween.Hash ("position", new Vector3 (6f, -3.15f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		popUp2.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (nvNu, iTween.Hash ("position", new Vector3 (-1.51f, -3.42f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(0.5f);
		AudioManager.audioManager.PlaySingle (audioClip [2]);
		popUp3.SetActive(true);
		yield return new WaitForSeconds (2.3f);
		iTween.MoveTo (nvNu, iTween.Hash ("position", new Vector3 (-4f, -3.42f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		popUp3.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (thungRac, iTween.Hash ("position", new Vector3 (-1.8f, 0.04f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		btnSkip.SetActive (false);
		bar.SetActive (false);
		banTayNext.SetActive (true);
	}
	/// <summary>
	/// Repeats the coroutine's final four steps. Destroying gameObject also stops the running
	/// DelayTime, so the dialogue cannot resume and override this state. Destroy takes effect at
	/// the end of the frame, so the calls after it still run.
	/// </summary>
	public void DisableBar()
	{
		iTween.MoveTo (thungRac, iTween.Hash ("position", new Vector3 (-1.8f, 0.04f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		btnSkip.SetActive (false);
		bar.SetActive (false);
		banTayNext.SetActive (true);
		AudioManager.audioManager.PlaySingle (null);
		Destroy (nvNam);
		nvNu.SetActive (false);
		Destroy (popUp1);
		Destroy (popUp2);
		Destroy (popUp3);
		Destroy (gameObject);
		Destroy (btnSkip);
	}
}
