/*
 * Fades a water stain by 0.01 alpha each time this object's trigger enters it. When the alpha
 * reaches zero, this object hides itself, turns off the stain's first child, spawns an effect that
 * lasts 3 seconds and slides reLau into place.
 */
using UnityEngine;

public class Choi : MonoBehaviour {

	public GameObject reLau;
	public GameObject effect;
	public AudioClip audioClip;
	public AudioClip audioClip1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "VetNuoc") 
		{
			AudioManager.audioManager.PlaySingle (audioClip);
			Color c = col.gameObject.GetComponent<SpriteRenderer> ().color;
			// From full alpha this takes about 100 separate trigger entries, not time spent
			// overlapping.
			c.a -= 0.01f;
			col.gameObject.GetComponent<SpriteRenderer> ().color = c;
			if (c.a <= 0) {
				AudioManager.audioManager.PlaySingle (audioClip1);
				transform.gameObject.SetActive (false);
				col.gameObject.transform.GetChild (0).gameObject.SetActive (false);
				GameObject peffect = Instantiate (effect, transform.position, Quaternion.identity);
				Destroy (peffect, 3);
				iTween.MoveTo (reLau, iTween.Hash ("position", new Vector3 (-2.13f, 0.84f), "time", 0.5f, "easetype", iTween.EaseType.linear));
			}
		}
	}
}
