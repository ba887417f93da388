/*
 * When this item touches an object tagged "ThungRac", a random clip plays and the touched object's
 * first child is hidden. DelayTime then clears check2 on this item's Dragable2 and moves it to (0,
 * -1). Next it moves it to (0, -2.2) while rotating it and shrinking it to zero over 1 s, and
 * finally it spawns a 5 s effect at its spot and shows banTayNext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rac : MonoBehaviour {
    public GameObject banTayNext;

    public GameObject effect;
    public AudioClip[] audioClip;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.tag == "ThungRac")
        {
            AudioManager.audioManager.PlaySingle(audioClip[Random.Range(0,5)]);
            col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            StartCoroutine(DelayTime());
        }
    }

    IEnumerator DelayTime() {
        transform.GetComponent<Dragable2>().check2 = false;
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0f, -1f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0f, -2.2f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0f, 0f, 720f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 1, "easetype", iTween.EaseType.linear));
        // The one-second wait matches the scale tween, so the effect appears once the item has
        // vanished.
        yield return new WaitForSeconds(1f);
        GameObject effectClone = Instantiate(effect, transform.position, Quaternion.identity);
        Destroy(effectClone, 5f);
        banTayNext.SetActive(true);
    }
}
