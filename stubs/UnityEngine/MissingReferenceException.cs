// Stand-in for the Unity engine (UnityEngine.MissingReferenceException): thrown when a script uses a destroyed object.
using System;

namespace UnityEngine {
	public class MissingReferenceException : Exception {
		public MissingReferenceException (string message) : base (message) {
		}
	}
}
