using UnityEngine;

public class CheckCicle : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The collider follows the active state of child 0, so the object can be hit only while
		// its first child is showing.
		if (transform.GetChild(0).gameObject.activeSelf) {
            transform.GetComponent<CircleCollider2D>().enabled = true;
        }
        else {
            transform.GetComponent<CircleCollider2D>().enabled = false;
        }
	}
}
