/*
 * Start plays a short scene: nvNu slides in over 0.5 s and audioClip plays. After 6 s nvNu slides
 * off to x = -6, and then banTayNext is activated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NvNoi4 : MonoBehaviour {
    public GameObject banTayNext;
    public AudioClip audioClip;
    public GameObject nvNu;
    // Use this for initialization
    void Start () {
        StartCoroutine(DelayTime());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    IEnumerator DelayTime() {
        iTween.MoveTo(nvNu, iTween.Hash("position", new Vector3(-1.62f, -3.3f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(0.5f);
        AudioManager.audioManager.PlaySingle(audioClip);
        // This wait is a fixed 6 s and does not depend on the clip's length.
        yield return new WaitForSeconds(6f);
        iTween.MoveTo(nvNu,iTween.Hash("position", new Vector3(-6f, -3.3f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(0.5f);
        banTayNext.SetActive(true);
    }
}
