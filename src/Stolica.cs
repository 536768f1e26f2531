/*
 * On tap, plays Anim_1 at half volume unless arrangement or wardrobe mode is active.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class Stolica : MonoBehaviour {
	public AudioSource MusicLive;
	public AudioClip Anim_1;
	// Use this for initialization
	void Start () {
		
	}
	
	public void OnMouseDown()
	{
		if (!Managers.Arrangement.isActiveArrangment && !Managers.Wardrobe.isActiveWarderobe) {
			// Reassigning the clip and calling Play restarts the sound from the beginning on every
			// tap.
			MusicLive.clip = Anim_1;
			MusicLive.volume = 0.5f;
			MusicLive.Play();
		}   
	}
}
