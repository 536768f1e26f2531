using UnityEngine;

/// <summary>
/// The Easter egg-catching game in the main scene.
/// </summary>
public class easterManager : MonoBehaviour {
	public static easterManager instance;

	public void StartCoins () {
	}
}
