/*
 * On tap, plays Anim_1 at half volume unless arrangement or wardrobe mode is active.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
public class Tv : MonoBehaviour {
	public AudioSource MusicLive;
	public AudioClip Anim_1;
	// Use this for initialization
	void Start () {
		
	}

	public void OnMouseDown()
	{
		if (!Managers.Arrangement.isActiveArrangment && !Managers.Wardrobe.isActiveWarderobe) {
			MusicLive.clip = Anim_1;
			// Volume is set back to 0.5 on every tap, overriding any other level set on MusicLive.
			MusicLive.volume = 0.5f;
			MusicLive.Play();
		}   
	}
}
