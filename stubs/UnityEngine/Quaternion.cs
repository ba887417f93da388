// Stand-in for the Unity engine (UnityEngine.Quaternion): the scripts only pass the identity rotation.
namespace UnityEngine {
	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion (); } }
	}
}
