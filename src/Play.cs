using UnityEngine;

/// <summary>
/// The player's sound source that LevelManager plays the level-up sound on.
/// </summary>
public class Play : MonoBehaviour {
	public static Play instance;

	public AudioSource Igrac;
	public AudioClip None1;

	void Awake () {
		instance = this;
	}
}
