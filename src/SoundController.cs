using UnityEngine;

/// <summary>
/// Sounds of the tap-and-jump game.
/// </summary>
public class SoundController : MonoBehaviour {
	public static SoundController Static;

	public void PlayClickSound () {
	}

	public void PlayScoreIncrease () {
	}
}
