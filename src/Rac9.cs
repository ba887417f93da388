/*
 * Reacts when this object reaches a ThungRac-tagged collider: it plays one of four clips and
 * starts a short disposal animation. Objects with indexRac 0 to 6 fly in, vanish and reveal
 * banTayNext. Index 7 plays the same animation but then slides the bin away and brings choi in.
 * Any other index plays only the sound.
 */
using UnityEngine;
using System.Collections;

public class Rac9 : MonoBehaviour {
	public int indexRac;
	public GameObject banTayNext;
	public GameObject choi;
	public GameObject effect;
	public AudioClip[] audioClip;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "ThungRac") {
			// Random.Range with ints excludes the upper bound, so indices 0 to 3 are picked and
			// audioClip needs four clips.
			AudioManager.audioManager.PlaySingle (audioClip[Random.Range(0,4)]);
			switch (indexRac) {
			case 0:
				StartCoroutine (DelayTime ());
				break;
			case 1:
				StartCoroutine (DelayTime ());
				break;
			case 2:
				StartCoroutine (DelayTime ());
				break;
			case 3:
				StartCoroutine (DelayTime ());
				break;
			case 4:
				StartCoroutine (DelayTime ());
				break;
			case 5:
				StartCoroutine (DelayTime ());
				break;
			case 6:
				StartCoroutine (DelayTime ());
				break;
			case 7:
				StartCoroutine (DelayTime2 (col));
				break;
			default:
				break;
			}

		}
	}
	/// <summary>
	/// Drops the sprite to sorting order -8, hides the Dragable2 hint and clears check2. Then, over
	/// 0.5 s, it moves the object to (-1.92, 1.14) while turning it to 270 degrees.
	/// </summary>
	IEnumerator DelayTime()
	{
		transform.GetComponent<SpriteRenderer> ().sortingOrder = -8;
		transform.GetComponent<Dragable2> ().banTayNext.SetActive(false);
		transform.GetComponent<Dragable2> ().check2 = false;
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-1.92f, 1.14f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (gameObject, iTween.Hash ("rotation", new Vector3 (0f, 0f, 270f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject peffect = Instantiate (effect, transform.position, Quaternion.identity);
		Destroy (peffect, 3);
		// Second 0.5 s phase: the object sinks to y 0 while scaling to zero. It is deactivated
		// only after that, and banTayNext is shown in the same frame.
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-1.92f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		transform.gameObject.SetActive (false);
		banTayNext.SetActive (true);
		
	}
	/// <summary>
	/// Same two phases as DelayTime, but the object stays active at zero scale, and the step ends
	/// by sliding the collided bin to x -5 and choi to (1.6, 0.4).
	/// </summary>
	IEnumerator DelayTime2(Collider2D col)
	{
		transform.GetComponent<SpriteRenderer> ().sortingOrder = -8;
		transform.GetComponent<Dragable2> ().banTayNext.SetActive(false);
		transform.GetComponent<Dragable2> ().check2 = false;
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-1.92f, 1.14f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (gameObject, iTween.Hash ("rotation", new Vector3 (0f, 0f, 270f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject peffect = Instantiate (effect, transform.position, Quaternion.identity);
		Destroy (peffect, 3);
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-1.92f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (col.gameObject, iTween.Hash ("position", new Vector3 (-5f, 0.4f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (choi, iTween.Hash ("position", new Vector3 (1.6f, 0.4f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		
	}
}
