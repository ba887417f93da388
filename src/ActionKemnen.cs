/*
 * Show reveals the next Kems entry and plays audioClip; Done hides this object, shows kemNen and
 * banTayChiPhan, and clears dragable's check2.
 */
using UnityEngine;


public class ActionKemnen : MonoBehaviour {

	public GameObject[] Kems;
	public GameObject kemNen;
	public Dragable dragable;
	public GameObject  banTayChiPhan;
	public AudioClip   audioClip;
	private int index;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Show()
	{
		Kems [index].SetActive (true);
		AudioManager.audioManager.PlaySingle (audioClip);
		// The first call shows Kems[0], the next one Kems[1].
		index++;
	}

	public void Done()
	{
		kemNen.SetActive (true);
		dragable.check2  = false;
		gameObject.SetActive (false);
		banTayChiPhan.SetActive (true);
	}
}
