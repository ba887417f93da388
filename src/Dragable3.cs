using UnityEngine;

public class Dragable3 : Dragable {
	Vector3 startPosition;

	void Start () {
		startPosition = transform.position;
	}

	/// <summary>
	/// Puts the object back where it stood when it started.
	/// </summary>
	public void MoveStart () {
		transform.position = startPosition;
	}
}
