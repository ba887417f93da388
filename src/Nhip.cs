/*
 * Counts hits on Nhen-tagged objects: each trigger entry plays a sound and an animation and drops
 * the object under gravity. On the third hit it clears check2 on the Dragable1 and shows
 * banTayBinhXit. Update shows the vongTron rings while dragable.check is true and skips entries
 * already destroyed.
 */
using UnityEngine;

public class Nhip : MonoBehaviour {

	private int dem;
	public Dragable1 dragable;
	public GameObject banTayBinhXit;
	public AudioClip audioClip;
	public AudioClip[] audioClip1;
	public GameObject[] vongTron;
	// Use this for initialization
	void Start () {
		dem = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (dragable.check == true) {
			for (int i = 0; i < vongTron.Length; i++) {
				if (vongTron[i] != null) {
					vongTron[i].SetActive (true);
				}
			}
		} else {
			for (int i = 0; i < vongTron.Length; i++) {
				if (vongTron[i] != null) {
					vongTron[i].SetActive (false);
				}
			}
		}
	}
	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "Nhen") 
		{
			AudioManager.audioManager.PlaySingle (audioClip);
			dem ++;
			transform.GetComponent<Animator> ().SetTrigger ("Nhip");
			col.gameObject.GetComponent<Rigidbody2D> ().gravityScale = 1;
			Destroy (col.gameObject.transform.GetChild (0).gameObject);
			// Disabling the collider keeps the same object from being counted twice.
			col.gameObject.GetComponent<CircleCollider2D> ().enabled = false;
			col.gameObject.GetComponentInParent<Animator> ().enabled = false;
			if (dem == 3) 
			{
				dragable.check2 = false;
				banTayBinhXit.SetActive (true);
				AudioManager.audioManager.PlaySingle (audioClip1 [Random.Range (0, 4)]);
			}

		}
	}
}
