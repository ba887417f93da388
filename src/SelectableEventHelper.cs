/*
 * Logs a message on each pointer press and release that the EventSystem delivers to this object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SelectableEventHelper : MonoBehaviour, IPointerUpHandler, IPointerDownHandler {
	// Use this for initialization
	void Start () {
	
	}
	public void OnPointerDown (PointerEventData eventData) {
		Debug.Log("Click");
	}
	public void OnPointerUp (PointerEventData eventData) {
		Debug.Log("Not Click");
	}
}
