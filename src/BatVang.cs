/*
 * Runs a fill-stir-pour sequence for a bowl, driven by triggers, coroutines and per-frame fades.
 * Three objects tagged "Hoa" dropped into the trigger start DelayTime, which brings nuocTim in and
 * sets check so Update fades nuocTrongBat in; DelayTime1 then sends nuocTim away and shows
 * banTayChiThia. An object tagged "Thia" entering starts the stir and DelayTime2, which tilts the
 * bowl and sets check1 so Update fades the liquid out. DelayTime3 then restores the flowers and
 * resets the counters, destroys panel and sets ManagerClickUI1.check.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;

public class BatVang : MonoBehaviour
{
    public GameObject nuocTim;
    /// <summary>
    /// Counts flowers accepted since the last reset; the sequence starts when it reaches exactly 3,
    /// and DelayTime3 sets it back to 0.
    /// </summary>
    private int dem;
    public GameObject nuocTrongBat;
    public GameObject banTayChiThia;
    public GameObject[] hoa;
    public GameObject panel;
    /// <summary>
    /// Flowers in the bowl, in arrival order; the spoon branch iterates it, and it is only cleared
    /// at the end of DelayTime3.
    /// </summary>
    public List<GameObject> list;
    public AudioClip[] audioClip;
    public AudioClip audioClip2;
    public AudioClip audioClip3;
    /// <summary>
    /// While true, Update raises the liquid's alpha each frame; DelayTime sets it and Update clears
    /// it.
    /// </summary>
    bool check;
    /// <summary>
    /// While true, Update lowers the liquid's alpha each frame; DelayTime2 sets it and Update
    /// clears it.
    /// </summary>
    bool check1;
    private void Start()
    {
        dem = 0;
        check = false;
        check1 = false;
        list = new List<GameObject>();
    }
    private void Update()
    {
        if (check == true)
        {
            Color color = nuocTrongBat.GetComponent<SpriteRenderer>().color;
            // The step is 0.01 per frame and is not scaled by Time.deltaTime, so going from alpha
            // 0 to 1 takes about 100 frames, and the time this takes depends on the frame rate.
            color.a += 0.01f;
            nuocTrongBat.GetComponent<SpriteRenderer>().color = color;
            if (color.a >= 1)
            {
                // Clearing the flag before starting the coroutine makes DelayTime1 start once;
                // otherwise a new one would start every frame.
                check = false;
                StartCoroutine(DelayTime1());
            }
        }

        if (check1 == true)
        {
            Color color = nuocTrongBat.GetComponent<SpriteRenderer>().color;
            color.a -= 0.01f;
            nuocTrongBat.GetComponent<SpriteRenderer>().color = color;
            if (color.a <= 0)
            {
                // Same guard as above, so that DelayTime3 starts only once.
                check1 = false;
                StartCoroutine(DelayTime3());
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Hoa")
        {
            // Integer Random.Range excludes the upper bound, so the index is 0 to 3 and audioClip
            // needs at least four clips.
            AudioManager.audioManager.PlaySingle(audioClip[Random.Range(0, 4)]);
            dem++;
            list.Add(col.gameObject);
            // Turns off the flower's drag flag while it is being placed; DelayTime3 turns it back
            // on.
            col.gameObject.GetComponentInParent<Dragable3>().check2 = false;
            transform.GetChild(0).gameObject.SetActive(false);
            iTween.MoveTo(col.gameObject, iTween.Hash("position", new Vector3(-0.678f, -1f),
                    "time", 0.5f,
                    "easetype", iTween.EaseType.linear));

            // DelayTime runs synchronously up to its first yield, so the flower colliders are
            // already disabled when this call returns.
            if (dem == 3)
            {
                StartCoroutine(DelayTime());
            }
        }

        // With an empty list the loop body never runs, so the spoon has no effect until a flower
        // is in the bowl.
        if (col.gameObject.tag == "Thia")
        {
            // The stir starts once, on the first flower; every flower goes back and hides.
            for (int i = 0; i < list.Count; i++)
            {
                if (i == 0)
                {
                    col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                    col.gameObject.GetComponent<Thia>().check2 = false;
                    transform.GetComponent<Animator>().enabled = true;
                    transform.GetComponent<Animator>().SetTrigger("Quay");
                    AudioManager.audioManager.PlaySingleLoop(audioClip3);
                    StartCoroutine(DelayTime2(col));
                }
                list[i].GetComponent<Dragable3>().MoveStart();
                list[i].GetComponent<SpriteRenderer>().enabled = false;
            }

        }
    }
    IEnumerator DelayTime2(Collider2D col)
    {
        // The stir animation plays for 4 seconds; each later 0.5 s wait matches the 0.5 s tween
        // before it, so the moves play one after another.
        yield return new WaitForSeconds(4f);
        col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        AudioManager.audioManager.StopSingle(audioClip3);
        transform.GetComponent<Animator>().SetTrigger("KhongQuay");
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(nuocTim, iTween.Hash("position", new Vector3(1f, -1f),
            "time", 0.5f,
            "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0.25f, -0.3f),
                   "time", 0.5f,
                   "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        AudioManager.audioManager.PlaySingleLoop(audioClip2);
        // Tilting the bowl to 330 degrees is the pour; check1 then starts the fade-out, which ends
        // by starting DelayTime3.
        iTween.RotateTo(this.gameObject, iTween.Hash("rotation", new Vector3(0.0f, 0.0f, 330f),
                   "time", 0.5f,
                   "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        check1 = true;
        transform.GetComponent<Animator>().enabled = false;
        col.gameObject.GetComponent<Thia>().check2 = true;
    }

    IEnumerator DelayTime3()
    {
        iTween.RotateTo(this.gameObject, iTween.Hash("rotation", new Vector3(0.0f, 0.0f, 0f),
                 "time", 0.5f,
                 "easetype", iTween.EaseType.linear));
        AudioManager.audioManager.StopSingle(audioClip2);
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(-0.66f, -1.26f),
                   "time", 0.5f,
                   "easetype", iTween.EaseType.linear));
        iTween.MoveTo(nuocTim, iTween.Hash("position", new Vector3(6f, -0.633f),
                   "time", 0.5f,
                   "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < list.Count; i++)
        {
            // The spoon branch moved the flowers back and hid them; this makes them visible and
            // draggable again.
            list[i].GetComponent<SpriteRenderer>().enabled = true;
            list[i].GetComponentInParent<Dragable3>().check2 = true;
        }

        for (int i = 0; i < hoa.Length; i++)
        {
            hoa[i].GetComponent<CircleCollider2D>().enabled = true;
        }
        // Resetting dem and list lets a new set of three flowers start the sequence again.
        dem = 0;
        list.Clear();
        Destroy(panel);
        ManagerClickUI1.check = true;
    }
    IEnumerator DelayTime()
    {
        transform.GetChild(0).gameObject.SetActive(false);
        for (int i = 0; i < hoa.Length; i++)
        {
            // Disabling every flower collider stops more flowers from triggering the bowl during
            // the fill.
            hoa[i].GetComponent<CircleCollider2D>().enabled = false;
        }
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(nuocTim, iTween.Hash("position", new Vector3(0.344f, -0.633f),
                          "time", 0.5f,
                          "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(nuocTim, iTween.Hash("rotation", new Vector3(0.0f, 0.0f, 90f),
                  "time", 0.5f,
                  "easetype", iTween.EaseType.linear));
        AudioManager.audioManager.PlaySingleLoop(audioClip2);
        check = true;
    }

    IEnumerator DelayTime1()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(nuocTim, iTween.Hash("rotation", new Vector3(0.0f, 0.0f, 0f),
                  "time", 0.5f,
                  "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        AudioManager.audioManager.StopSingle(audioClip2);
        iTween.MoveTo(nuocTim, iTween.Hash("position", new Vector3(6f, -0.633f),
                          "time", 0.5f,
                          "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        // Shown only after the fill has finished and nuocTim has moved off-screen.
        banTayChiThia.SetActive(true);
    }
    public void ClosePanel()
    {
        Destroy(panel);
    }
}
