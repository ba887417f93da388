/*
 * On Start, fires the An trigger and plays the clip. After mtime seconds it shows banTayNext if
 * assigned and fires the CuoiMim trigger.
 */
using UnityEngine;
using System.Collections;

public class NvChinh : MonoBehaviour {
	public GameObject banTayNext;
	public int mtime;
	public AudioClip audioClip;
	// Use this for initialization
	void Start () {
		// The int mtime is widened to the float delay.
		StartCoroutine(DelayTime(mtime));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator DelayTime(float ptime)
	{
		transform.GetComponent<Animator>().SetTrigger("An");
		AudioManager.audioManager.PlaySingle(audioClip);
		yield return new WaitForSeconds(ptime);
		if(banTayNext!=null)
			{
				banTayNext.SetActive(true);
			}
		transform.GetComponent<Animator>().SetTrigger("CuoiMim");

	}
}
