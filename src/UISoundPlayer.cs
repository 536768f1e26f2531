/*
 * Plays UI sounds through the AudioSource on the same GameObject, fetched in Awake. Each Play
 * method swaps that source's clip, sets its volume to half and restarts it, so a new sound cuts
 * off the one playing.
 */
using UnityEngine;

public class UISoundPlayer : MonoBehaviour
{
    private AudioSource _GlobalSoundSource;
    public AudioClip ConfirmationSound;
    public AudioClip CoinSound;
    public AudioClip NextRoom;

    public void Awake()
    {
        _GlobalSoundSource = GetComponent<AudioSource>();
    }

    public void PlayConfirmationSound()
    {
        _GlobalSoundSource.clip = ConfirmationSound;
        _GlobalSoundSource.volume = .5f;
        _GlobalSoundSource.Play();
    }

    public void PlayCoinSound()
    {
        _GlobalSoundSource.clip = CoinSound;
        _GlobalSoundSource.volume = .5f;
        _GlobalSoundSource.Play();
    }
}
