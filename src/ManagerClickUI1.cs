using UnityEngine;

public class ManagerClickUI1 : MonoBehaviour {
	/// <summary>
	/// Raised by BatVang when the bowl lesson ends.
	/// </summary>
	public static bool check;
}
