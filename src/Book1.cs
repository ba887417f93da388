/*
 * Reacts to an object tagged CapSach entering this trigger: it plays a random clip, spawns an
 * effect, clears check2 on Dragable2, spins, shrinks and moves this object away, and hides
 * capSach's first child. Half a second later it shows banTayChiBook2.
 */
using UnityEngine;
using System.Collections;

public class Book1 : MonoBehaviour {

	public GameObject capSach;
	public GameObject banTayChiBook2;
	public GameObject effect;
	public AudioClip[] audioClip;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "CapSach")
		{
			// Random.Range with ints excludes 5, so indexes 0 to 4 are used and audioClip needs at
			// least five clips.
			AudioManager.audioManager.PlaySingle(audioClip[Random.Range(0, 5)]);
			StartCoroutine (DelayTime ());
		}
	}

	IEnumerator DelayTime()
	{
		effect = Instantiate (effect, new Vector3 (0, 0), Quaternion.identity);
		
		transform.GetComponent<Dragable2> ().check2 = false;
		
		iTween.RotateTo (gameObject, iTween.Hash ("rotation", new Vector3 (0f, 0f, 180f), "time", 0.5f,
		                                          "easetype", iTween.EaseType.linear));

		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0, 0, 0), "time", 0.5f,
		                                          "easetype", iTween.EaseType.linear));

		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (0, -2), "time", 0.5f,
		                                         "easetype", iTween.EaseType.linear));

		capSach.transform.GetChild (0).gameObject.SetActive(false);
		
		// Waits out the 0.5 s tweens before revealing the next hand.
		yield return new WaitForSeconds (0.5f);
		
		banTayChiBook2.SetActive (true);
	}
}
