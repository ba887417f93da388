/*
 * When an object tagged "CapSach" touches this item, a random clip plays and DelayTime fires
 * capSach's "CapSachMo" trigger. It then spins, shrinks and moves this item to (0, -2) over 0.5 s
 * and hides capSach's first child. Once that tween time has passed, it activates banTayChiBook1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ButChi : MonoBehaviour {
    public GameObject capSach;
    public GameObject banTayChiBook1;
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
            // Random.Range with int bounds excludes 5, so indexes 0 to 4 are drawn and audioClip
            // needs at least five entries.
            AudioManager.audioManager.PlaySingle(audioClip[Random.Range(0,5)]);
            StartCoroutine(DelayTime());
        }
    }

    IEnumerator DelayTime() {
        effect = Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity);
        capSach.GetComponent<Animator>().SetTrigger("CapSachMo");
        transform.GetComponent<Dragable2>().check2 = false;
        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0f, 0f, 180f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0f, -2f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        capSach.transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        banTayChiBook1.SetActive(true);
    }
}
