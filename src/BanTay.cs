/*
 * Each contact from an object tagged "KhanMat" plays a clip and lowers the alpha of both vetBan
 * and giotNuoc by 0.1. Once vetBan's alpha reaches zero, dragable1.check2 is cleared and DelayTime
 * spawns the effect, then slides groupItem1 and after it groupItem2 into place, half a second
 * apart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BanTay : MonoBehaviour {
    public GameObject vetBan;
    public Dragable1 dragable1;
    public GameObject groupItem1, groupItem2;
    public GameObject effect;
    public AudioClip audioClip;
    public GameObject giotNuoc;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "KhanMat")
        {
            AudioManager.audioManager.PlaySingle(audioClip);
            // Color is a struct, so the alpha is changed on a copy and has to be written back to
            // the renderer before it shows.
            Color color = vetBan.GetComponent<SpriteRenderer>().color;
            color.a -= 0.1f;
            vetBan.GetComponent<SpriteRenderer>().color = color;

            // giotNuoc fades in step with the stain, but only vetBan's alpha decides when the task
            // ends.
            Color color1 = giotNuoc.GetComponent<SpriteRenderer>().color;
            color1.a -= 0.1f;
            giotNuoc.GetComponent<SpriteRenderer>().color = color1;

            // Ten touches from alpha 1 finish the task.
            if (color.a<=0f)
            {
                dragable1.check2 = false;
                StartCoroutine(DelayTime());
            }
        }
    }

    IEnumerator DelayTime() {
        // The field is replaced by the clone, so a later run of DelayTime would clone that
        // instance.
        effect = Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity);
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(groupItem1, iTween.Hash("position", new Vector3(6f, -3.2f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(groupItem2, iTween.Hash("position", new Vector3(0f, -3.4f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(0.5f);
    }
}
