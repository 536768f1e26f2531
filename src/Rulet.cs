using UnityEngine;

/// <summary>
/// The gift prize wheel shown after a rewarded video.
/// </summary>
public class Rulet : MonoBehaviour {
	public static Rulet Instance;

	public GameObject _Button1;

	public void Dugme () {
	}
}
