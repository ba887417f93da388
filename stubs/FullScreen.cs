// Stand-in for the ad service's FullScreen setting on the camera: EnableBanner is set in the scene.
using UnityEngine;

public class FullScreen : MonoBehaviour {
	public bool EnableBanner;
}
