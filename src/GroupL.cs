/*
 * Contact with an object tagged "CapSach" plays a random clip from audioClip1 and starts
 * DelayTime, which spins, shrinks and moves this item to (0, -2) and hides capSach's first child.
 * After 1.5 s it fires capSach's "CapSachDong" trigger, then hides buttonNext and spawns
 * effectFinish at the main camera's position. A second later it shows panel and plays audioClip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GroupL : MonoBehaviour {
    public GameObject capSach;
    public GameObject effect;
    public GameObject effectFinish;
    public AudioClip audioClip;
    public GameObject buttonNext;
    public GameObject panel;

    public AudioClip[] audioClip1;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.tag == "CapSach") {
            // The contact sound comes from audioClip1, not audioClip; Random.Range(0,5) picks
            // indexes 0 to 4.
            AudioManager.audioManager.PlaySingle(audioClip1[Random.Range(0,5)]);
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
        yield return new WaitForSeconds(1.5f);
        capSach.GetComponent<Animator>().SetTrigger("CapSachDong");
        yield return new WaitForSeconds(0.5f);
        buttonNext.SetActive(false);
        // Using the camera's position places the effect at the centre of the current view, z
        // included.
        effectFinish = Instantiate(effectFinish, Camera.main.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(1f);
        panel.SetActive(true);
        AudioManager.audioManager.PlaySingle(audioClip);
    }
}
