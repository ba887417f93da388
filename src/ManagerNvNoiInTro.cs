/*
 * Runs a timed intro once on Start: nvNu slides in, three popups replace each other while two
 * clips play, then nvNu slides back out and the panel, bar and skip button are hidden.
 */
using UnityEngine;
using System.Collections;

public class ManagerNvNoiInTro : MonoBehaviour {
	public GameObject nvNu;
	public GameObject popUp1;
	public GameObject popUp2;
	public GameObject popUp3;
	public GameObject panel;
	public GameObject bar;
	public AudioClip chosse1;
	public AudioClip choose2;
	public GameObject btnSkip;
	// Use this for initialization
	void Start () {
		StartCoroutine(DelayTime());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator DelayTime()
	{
		iTween.MoveTo(nvNu, iTween.Hash("position", new Vector3(-1.62f, -1.79f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(0.5f);
		AudioManager.audioManager.PlaySingle(chosse1);
		popUp1.SetActive(true);
		btnSkip.SetActive(true);
		// popUp1 shows for 10 s, popUp2 for 9 s and popUp3 for 4 s before the exit move.
		yield return new WaitForSeconds(10);
		
		AudioManager.audioManager.PlaySingle(choose2);

		popUp2.SetActive(true);
		popUp1.SetActive(false);
		yield return new WaitForSeconds(9);
		popUp3.SetActive(true);
		popUp2.SetActive(false);
		yield return new WaitForSeconds(4);


		iTween.MoveTo(nvNu, iTween.Hash("position", new Vector3(-6f, -1.79f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		// This wait matches the 0.5 s tween, so nvNu has finished moving before the panel is
		// hidden.
		yield return new WaitForSeconds(0.5f);
		panel.SetActive(false);
		bar.SetActive(false);
		btnSkip.SetActive(false);
	}
}
