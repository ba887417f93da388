using UnityEngine;

public class MoveScroll : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Slides this object to x = 0 over 2 s and keeps its current y.
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (0f, transform.position.y), "time", 2f,
		                                        "easetype", iTween.EaseType.easeInOutQuad));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
