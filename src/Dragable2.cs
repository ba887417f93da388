/*
 * A Dragable that also holds one GameObject reference, banTayNext.
 */
using UnityEngine;

public class Dragable2 : Dragable {
	public GameObject banTayNext;
}
