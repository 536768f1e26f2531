/*
 * Plays panda animations and a sound on tap. Below level 5 the panda starts in its small idle
 * state, and each tap plays the small or large animation depending on the level.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
public class PandaSmrdi : MonoBehaviour {
	public AudioSource MusicLive;
	public AudioClip Anim_1;
	public Animator _anim;
	// Use this for initialization
	void Start () {
		if (Managers.Level.level < 5) 
        {
			_anim.Play("pandamala 0");
		}
	}

	public void OnMouseDown()
	{
		// Level 5 counts as large here, matching Start, which treats only levels below 5 as small;
		// both tap paths are blocked during arrangement or wardrobe mode or while the buy panel is
		// open.
		if (Managers.Level.level >= 5) {
			if (!Managers.Arrangement.isActiveArrangment && !Managers.Wardrobe.isActiveWarderobe &&
			!Managers.Arrangement.BuyNowPanel.activeInHierarchy) {
				MusicLive.clip = Anim_1;
				MusicLive.volume = 0.5f;
				_anim.Play ("panda");
				MusicLive.Play ();
		}
	}
		else if (!Managers.Arrangement.isActiveArrangment && !Managers.Wardrobe.isActiveWarderobe &&
			!Managers.Arrangement.BuyNowPanel.activeInHierarchy) {
			MusicLive.clip = Anim_1;
			MusicLive.volume = 0.5f;
			_anim.Play ("pandamala");
			MusicLive.Play ();
		}
	}
}
