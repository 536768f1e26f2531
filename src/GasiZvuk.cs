/*
 * Mutes the mixer's MasterVolume at -80 on Start, without checking the saved sound setting.
 */
using UnityEngine;
using UnityEngine.Audio;

public class GasiZvuk : MonoBehaviour
{
    public AudioMixer mixer;
    // Use this for initialization
    void Start()
    {
        mixer.SetFloat("MasterVolume", -80f);

    }
}
