/*
 * Start runs a scripted intro: nvPhu slides in with popUp1 and audioClip1 for 3 s, and nvNu
 * follows with popUp2 and audioClip2 for 4 s. Then nvPhu returns with popUp3 and audioClip3 for 1
 * s. Each entrance or exit is a 0.5 s tween followed by a matching wait, and btnSkip stays visible
 * from the first entrance until the last exit. Both the full run and DisableBar end by moving
 * groupItem1 to (0, -3.16).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ManagerNv5 : MonoBehaviour {
    public GameObject nvPhu, nvNu, popUp1, popUp2, popUp3, groupItem1;
    public AudioClip audioClip1, audioClip2, audioClip3;
    public GameObject btnSkip;
    // Use this for initialization
    void Start () {
        StartCoroutine(DelayTime());
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    IEnumerator DelayTime() {
        iTween.MoveTo(nvPhu, iTween.Hash("position", new Vector3(1.31f, -2.41f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(0.5f);
        btnSkip.SetActive(true);
        AudioManager.audioManager.PlaySingle(audioClip1);
        popUp1.SetActive(true);
        yield return new WaitForSeconds(3f);
        iTween.MoveTo(nvPhu, iTween.Hash("position", new Vector3(6f, -2.41f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        popUp1.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(nvNu, iTween.Hash("position", new Vector3(-1.51f, -3.42f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(0.5f);
        AudioManager.audioManager.PlaySingle(audioClip2);
        popUp2.SetActive(true);
        yield return new WaitForSeconds(4f);
        iTween.MoveTo(nvNu, iTween.Hash("position", new Vector3(-4f, -3.15f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        popUp2.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(nvPhu, iTween.Hash("position", new Vector3(1.31f, -2.41f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(0.5f);
        AudioManager.audioManager.PlaySingle(audioClip3);
        popUp3.SetActive(true);
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(nvPhu, iTween.Hash("position", new Vector3(6f, -2.41f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        popUp3.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        btnSkip.SetActive(false);
        iTween.MoveTo(groupItem1, iTween.Hash("position", new Vector3(0f, -3.16f), "time", 0.1f, "easetype", iTween.EaseType.linear));
    }

    /// <summary>
    /// Ends the intro early by moving groupItem1 to where the full run leaves it. It also calls
    /// PlaySingle with null and destroys the characters, popups, btnSkip and this object.
    /// </summary>
    public void DisableBar() {
        iTween.MoveTo(groupItem1, iTween.Hash("position", new Vector3(0f, -3.16f), "time", 0.1f, "easetype", iTween.EaseType.linear));
        AudioManager.audioManager.PlaySingle(null);
        Destroy(nvPhu);
        Destroy(nvNu);
        Destroy(popUp1);
        Destroy(popUp2);
        Destroy(popUp3);
        // Destroying this object also stops the DelayTime coroutine, and since destruction is
        // deferred to the end of the frame, the next line still runs.
        Destroy(gameObject);
        Destroy(btnSkip);
    }
}
