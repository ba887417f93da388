// Stand-in for the Unity engine (UnityEngine.EventSystems.PointerEventData): the press or release that a UI element gets.
namespace UnityEngine.EventSystems {
	public class PointerEventData {
	}
}
