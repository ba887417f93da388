/*
 * Touching an object tagged "CapSach" plays a random clip and starts DelayTime. DelayTime spawns
 * effect, clears check2 on this object's Dragable2, and spins, shrinks and moves this item to (0,
 * -2) over 0.5 s. It then hides capSach's first child and shows banTayChiEke.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ComPa : MonoBehaviour {
    public GameObject capSach;
    public GameObject banTayChiEke;
    public GameObject effect;

    public AudioClip[] audioClip;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.tag == "CapSach") {
            AudioManager.audioManager.PlaySingle(audioClip[Random.Range(0,5)]);
            StartCoroutine(DelayTime());
        }
    }

    IEnumerator DelayTime() {
        effect = Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity);
        transform.GetComponent<Dragable2>().check2 = false;
        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0f, 0f, 180f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0f, -2f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        capSach.transform.GetChild(0).gameObject.SetActive(false);
        // The wait equals the tween time, so banTayChiEke appears only after this item has shrunk
        // to nothing.
        yield return new WaitForSeconds(0.5f);
        banTayChiEke.SetActive(true);
    }
}
