using UnityEngine;

public class PlayMusic : MonoBehaviour {
	public AudioClip audioClip;
	// Use this for initialization
	void Start () {
		// Music starts once, when this object starts, through the shared AudioManager.
		AudioManager.audioManager.PlayMusic(audioClip);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
