/*
 * Picks a random clip from bgMusics at start and plays it on this AudioSource.
 */
using UnityEngine;

public class changeRandomBGSOUND : MonoBehaviour {

    public AudioClip[] bgMusics;

	// Use this for initialization
	void Start () {

        GetComponent<AudioSource>().clip = bgMusics[Random.Range(0, bgMusics.Length)];
        GetComponent<AudioSource>().Play();
	}
	
}
