/*
 * Every frame the CircleCollider2D follows the activeSelf of the first child, so the object can be
 * clicked only while that child is shown. A click hides the child and moves thungRac to x 0, one
 * unit above this object's y. After 0.5 s it shows thungRac's first child.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ThungRac : MonoBehaviour {
    public GameObject thungRac;
    public AudioClip audioClip;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.GetChild(0).gameObject.activeSelf) {
            transform.GetComponent<CircleCollider2D>().enabled = true;
        }
        else {
            transform.GetComponent<CircleCollider2D>().enabled = false;
        }
	}

    void OnMouseDown() {
        transform.GetChild(0).gameObject.SetActive(false);
        StartCoroutine(DelayTime());
    }

    IEnumerator DelayTime() {
        iTween.MoveTo(thungRac, iTween.Hash("position", new Vector3(0f, transform.position.y + 1f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        AudioManager.audioManager.PlaySingle(audioClip);
        yield return new WaitForSeconds(0.5f);
        thungRac.transform.GetChild(0).gameObject.SetActive(true);
    }
}
