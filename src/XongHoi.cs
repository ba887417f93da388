/*
 * A click plays a clip, hides the first child and starts the Animator. Four seconds later it shows
 * banTayChiLayMun and spawns an effect.
 */
using UnityEngine;
using System.Collections;

public class XongHoi : MonoBehaviour {
	public GameObject banTayChiLayMun;
	public GameObject effect;
	public AudioClip audioClip;

	void Start () {

	}
	
	void Update () {
		// The collider follows the child's state, so hiding the child on click blocks further
		// clicks.
		if(transform.GetChild(0).gameObject.activeSelf)
		{
			GetComponent<CircleCollider2D> ().enabled = true;
		}
		else
		{
			GetComponent<CircleCollider2D> ().enabled = false;
		}
	}

	void OnMouseDown()
	{
		AudioManager.audioManager.PlaySingle (audioClip);
		transform.GetChild (0).gameObject.SetActive (false);
		StartCoroutine (DelayTime ());
	}

	IEnumerator DelayTime()
	{
		GetComponent<Animator> ().enabled = true;

		yield return new WaitForSeconds (4f);

		banTayChiLayMun.SetActive (true);
		
		effect = Instantiate (effect, new Vector3 (0, 0), Quaternion.identity);
	}
}
