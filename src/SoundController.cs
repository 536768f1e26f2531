using UnityEngine;

/// <summary>
/// Sounds of the tap-and-jump game, played on this object's AudioSource.
/// </summary>
public class SoundController : MonoBehaviour {
	public static SoundController Static;

	public AudioClip clickSound;
	public AudioClip scoreSound;

	AudioSource source;

	void Awake () {
		Static = this;
		source = GetComponent<AudioSource> ();
	}

	public void PlayClickSound () {
		source.PlayOneShot (clickSound);
	}

	public void PlayScoreIncrease () {
		source.PlayOneShot (scoreSound);
	}
}
