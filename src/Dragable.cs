using UnityEngine;

/// <summary>
/// The object follows the pointer while it is held. check is true while held; the scripts clear check2 when
/// their step is done, and the object then stays where it is.
/// </summary>
public class Dragable : MonoBehaviour {
	public bool check;
	public bool check2 = true;

	void OnMouseDown () {
		check = true;
	}

	void OnMouseDrag () {
		if (check2) {
			Vector3 tar = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			tar.z = transform.position.z;
			transform.position = tar;
		}
	}

	void OnMouseUp () {
		check = false;
	}
}
