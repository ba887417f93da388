using UnityEngine;

public class MoveMat : MonoBehaviour {
	Vector3 center;

	// Use this for initialization
	void Start () {
		center = transform.localPosition;
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 tar = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		tar.z = 0;
		Vector3 vec = tar - center;
		// Normalising keeps the offset a fixed 0.02 units toward the pointer.
		vec /= vec.magnitude;
		vec *= 0.02f;
		transform.localPosition = center + vec;

	}
}
