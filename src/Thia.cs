using UnityEngine;

/// <summary>
/// The spoon: dragged onto the bowl to stir, it goes back to where it started when it is let go.
/// </summary>
public class Thia : Dragable3 {
	void OnMouseUp () {
		check = false;
		MoveStart ();
	}
}
