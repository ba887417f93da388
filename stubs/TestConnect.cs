// Stand-in for the ad service's connection check: Connected is set in the scene; no network is asked.
using UnityEngine;

public class TestConnect : MonoBehaviour {
	public bool Connected;
}
