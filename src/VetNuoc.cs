using UnityEngine;

public class VetNuoc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The stain can only be touched while its child is visible; hiding the child turns the
		// stain off.
		if (transform.GetChild (0).gameObject.activeSelf == true) {
			transform.GetComponent<CircleCollider2D> ().enabled = true;
		} else {
			transform.GetComponent<CircleCollider2D> ().enabled = false;
		}
	}
}
