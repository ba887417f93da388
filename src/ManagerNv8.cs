/*
 * Runs a short intro when the scene starts: nvNam slides in while its caption and sound play, then
 * nvNu does the same. After that the backgrounds swap and groupItem1 slides to its playing spot.
 * DisableBar is the skip path that jumps straight to that end state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ManagerNv8 : MonoBehaviour
{
    public GameObject nvNam;
    public GameObject nvNu;
    public GameObject chuNam;
    public GameObject chuNu;
    public GameObject bg;
    public GameObject bg1;
    public GameObject groupItem1;
    public AudioClip[] audioClip;
    public GameObject btnSkip;
    // Start is called before the first frame update
    void Start()
    {
      
       
        StartCoroutine(DelayTime());        
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    /// <summary>
    /// Each wait matches either a 0.5 s tween or a 2 s caption hold, so the full run takes 6
    /// seconds; btnSkip is visible from 0.5 s until just before the background swap.
    /// </summary>
    IEnumerator DelayTime()
    {
        
        iTween.MoveTo(nvNam, iTween.Hash("position", new Vector3(1.63f, -3.15f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(0.5f);
        btnSkip.SetActive(true);
        // audioClip needs at least two entries, with indexes 0 and 1 being the two spoken lines.
        AudioManager.audioManager.PlaySingle(audioClip[0]);
        chuNam.SetActive(true);
        yield return new WaitForSeconds(2);
        iTween.MoveTo(nvNam, iTween.Hash("position", new Vector3(6, -3.15f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        chuNam.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(nvNu, iTween.Hash("position", new Vector3(-1.51f, -3.42f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(0.5f);
        AudioManager.audioManager.PlaySingle(audioClip[1]);
        chuNu.SetActive(true);
        yield return new WaitForSeconds(2);
        iTween.MoveTo(nvNu, iTween.Hash("position", new Vector3(-4f, -3.15f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
        chuNu.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        btnSkip.SetActive(false);
       
        bg.SetActive(false);
        bg1.SetActive(true);
      
        iTween.MoveTo(groupItem1, iTween.Hash("position", new Vector3(0, -3.16f), "time", 0.5f, "easetype", iTween.EaseType.linear));

     
    }
    /// <summary>
    /// Leaves the scene as DelayTime's ending would, with the backgrounds swapped and groupItem1
    /// moved, but destroys the characters, captions and skip button instead of hiding them.
    /// </summary>
    public void DisableBar()
    {

        bg.SetActive(false);
        bg1.SetActive(true);
        Destroy(nvNam);
        Destroy(nvNu);
        Destroy(chuNu);
        Destroy(chuNam);
        iTween.MoveTo(groupItem1, iTween.Hash("position", new Vector3(0, -3.16f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        Destroy(btnSkip);
        AudioManager.audioManager.PlaySingle(null);
        // Destroying this object stops DelayTime, so the talk cannot resume after the skip.
        Destroy(gameObject);
    }
}
