using UnityEngine;

/// <summary>
/// The car game's "audio" object: its music starts with a run and stops at the crash, when the
/// explosion plays. dodaj raises the music's pitch on this AudioSource as the car speeds up.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class ZvukKola : MonoBehaviour
{
    public AudioClip Boom;

    public void CallSound()
    {
        GetComponent<AudioSource>().Play();
    }

    public void Stop()
    {
        GetComponent<AudioSource>().Stop();
    }

    public void Boom1()
    {
        GetComponent<AudioSource>().PlayOneShot(Boom);
    }
}
