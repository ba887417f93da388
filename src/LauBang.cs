/*
 * Wipes a Bang-tagged board by lowering its alpha by 0.01 on each trigger entry from this object.
 * Once the board is fully transparent, check2 on Dragable2 is cleared, this sprite is hidden, the
 * board's first child is turned off, a 3-second effect spawns and banTayChiBan appears.
 */
using UnityEngine;

public class LauBang : MonoBehaviour {
	public GameObject nvNu;
	public GameObject nvCoGiao;
	public GameObject popUp1;
	public GameObject popUp2;
	public GameObject bar;
	public GameObject effect;
	public AudioClip[] audioClip;
	public GameObject buttonNext;
	public GameObject panel;
	public AudioClip audioClipEnd;
	public GameObject banTayChiBan;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Bang") 
		{
			// audioClip must hold at least one clip; only index 0 is used.
			AudioManager.audioManager.PlaySingle (audioClip [0]);
			Color c = col.gameObject.GetComponent<SpriteRenderer> ().color;
			c.a -= 0.01f;
			col.gameObject.GetComponent<SpriteRenderer> ().color = c;
			if (c.a <= 0) {
				transform.GetComponent<Dragable2>().check2 = false;
				transform.GetComponent<SpriteRenderer> ().enabled = false;
				col.gameObject.transform.GetChild (0).gameObject.SetActive (false);
				GameObject peffect = Instantiate (effect, transform.position, Quaternion.identity);
				Destroy (peffect, 3);
				banTayChiBan.SetActive(true);
			}
		}
	}
}
