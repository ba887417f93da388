using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ThungRacMove : MonoBehaviour {
    public GameObject banTayNext;
    public GameObject ghe;
    public GameObject ui;
    public GameObject banTayChiBut;
    public AudioClip audioClip;
    public AudioClip audioClip1;
    bool check;

    void Start () 
    {
        check = true;
    }

    void Update () {
		
	}

    /// <summary>
    /// The first click opens the lid by rotating child 1 to 90°. The second click closes the lid
    /// and carries the bin away.
    /// </summary>
    void OnMouseDown()
    {
        if (check)
        {
            AudioManager.audioManager.PlaySingle(audioClip);
            transform.GetChild(0).gameObject.SetActive(false);
            iTween.RotateTo(transform.GetChild(1).gameObject, iTween.Hash("rotation", new Vector3(0f, 0f, 90f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
            // banTayNext is optional; a scene may leave it empty.
            if (banTayNext != null)
            {
                banTayNext.gameObject.SetActive(true);
            }
            check = false;
        }
        else
        {
            AudioManager.audioManager.PlaySingle(audioClip);
            // The collider is turned off so the exit runs once.
            transform.GetComponent<CircleCollider2D>().enabled = false;
            StartCoroutine(DelayTime());
        }
    }

    IEnumerator DelayTime()
    {
        iTween.RotateTo(transform.GetChild(1).gameObject, iTween.Hash("rotation", new Vector3(0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        // x = 6 slides the bin off screen to the right.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(6f, transform.position.y + 1f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        AudioManager.audioManager.PlaySingle(audioClip1);
        yield return new WaitForSeconds(0.5f);
        // ui is destroyed only after the bin has left.
        Destroy(ui);
        iTween.MoveTo(ghe, iTween.Hash("position", new Vector3(0f, ghe.transform.position.y), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(0.5f);
        banTayChiBut.SetActive(true);
    }
}
