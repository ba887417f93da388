using UnityEngine;

public class AudioManager : MonoBehaviour {

	/// <summary>
	/// The first AudioManager to wake; it is kept across level loads.
	/// </summary>
	public static AudioManager audioManager;
	public AudioSource efxSource;
	public AudioSource loopSource;
	public AudioSource musicSource;

	void Awake () {
		if (audioManager == null) {
			audioManager = this;
		} else if (audioManager != this) {
			Destroy (gameObject);
		}
		DontDestroyOnLoad (gameObject);
	}

	/// <summary>
	/// Plays the clip once in place of the effect that was playing; null silences it.
	/// </summary>
	public void PlaySingle (AudioClip clip) {
		efxSource.clip = clip;
		efxSource.Play ();
	}

	public void PlaySingleLoop (AudioClip clip) {
		loopSource.clip = clip;
		loopSource.loop = true;
		loopSource.Play ();
	}

	/// <summary>
	/// Stops the loop only when that clip is the one looping.
	/// </summary>
	public void StopSingle (AudioClip clip) {
		if (loopSource.clip == clip) {
			loopSource.Stop ();
		}
	}

	public void PlayMusic (AudioClip clip) {
		musicSource.clip = clip;
		musicSource.loop = true;
		musicSource.Play ();
	}
}
