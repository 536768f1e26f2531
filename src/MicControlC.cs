/*
 * Sets master volume through an exposed mixer parameter and stores the sound choice in the
 * PlayerPrefs key "Sound1": 1 goes with the toggle off and -3.9, and 2 goes with the toggle on and
 * -80. Start restores only the toggle from that key, while ToogleSound writes the key and the
 * mixer value together. GasiInterstitial cancels the delayed -80 step that paliInterstitial
 * scheduled and sets -3.9 one second later. Recodring records a microphone take and replays it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]

public class MicControlC : MonoBehaviour
{
    public static MicControlC Instance;

    public Toggle isSoundOn;

    public UnityEngine.Audio.AudioMixer mixer;

    Microphone MicIn;

    public static float SoundSave;
    public static bool IsSound;
    public int Time;

    void Start()
    {

        // The fallback is the current static SoundSave, so if the key is missing and the value is
        // neither 1 nor 2, the toggle keeps its scene state.
        SoundSave = PlayerPrefs.GetFloat("Sound1", SoundSave);
        if (SoundSave == 1)
        {
            isSoundOn.isOn = false;
        }

        else if (SoundSave == 2)
        {
            isSoundOn.isOn = true;
        }

    }

    IEnumerator Cekaj()
    {
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
        Managers.Room.GlobalAudioSource.Play();
        yield return new WaitForSeconds(1);
        // This runs only if GasiInterstitial has not stopped the coroutine during the one-second
        // wait.
        mixer.SetFloat("MasterVolume", -80f);
    }

    public void paliInterstitial()
    {
        StartCoroutine("Cekaj");
    }

    public void GasiInterstitial()
    {
        StopCoroutine("Cekaj");
        StartCoroutine("brm");
    }

    IEnumerator brm()
    {
        yield return new WaitForSeconds(1);
        mixer.SetFloat("MasterVolume", -3.9f);
    }

    public void ToogleSound()
    {
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
        Managers.Room.GlobalAudioSource.Play();
        if (isSoundOn.isOn == false)
        {
            UnityEngine.Debug.Log("Jedan");
            IsSound = true;
            SoundSave = 1;
            PlayerPrefs.SetFloat("Sound1", SoundSave);
            mixer.SetFloat("MasterVolume", -3.9f);



        }

        else
        {
            IsSound = false;
            UnityEngine.Debug.Log("Dva");
            SoundSave = 2;
            PlayerPrefs.SetFloat("Sound1", SoundSave);
            mixer.SetFloat("MasterVolume", -80.0f);
        }
    }

    public static void nemaZvuk()
    {
        Instance.StartCoroutine("ZvukNema");
    }

    public static void ImaZvuk()
    {
        Instance.StartCoroutine("ZvukIma");
    }

    IEnumerator ZvukNema()
    {
        PlayerPrefs.SetFloat("Sound1", SoundSave);
        mixer.SetFloat("MasterVolume", -80.0f);
        yield return new WaitForSeconds(0.1f);
    }

    IEnumerator ZvukIma()
    {
        PlayerPrefs.SetFloat("Sound1", SoundSave);
        mixer.SetFloat("MasterVolume", -3.9f);
        yield return new WaitForSeconds(0.1f);
    }


    IEnumerator save(float time)
    {
        AudioSource aud = GetComponent<AudioSource>();

        // Records into a 10-second looping clip at 44100 Hz but ends after 4 seconds, then plays
        // the clip after a further delay of time seconds.
        aud.clip = Microphone.Start("Built-in Microphone", true, 10, 44100);
        yield return new WaitForSeconds(4);
        Microphone.End("Built-in Microphone");
        yield return new WaitForSeconds(time);

        aud.Play();
        if (Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("Prica");
        }

        Time = 0;
    }

    public void Recodring()
    {
        if (Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("25_slusa");
            StartCoroutine(save(0.0f));
            // StartCoroutine runs save up to its first wait before returning, so recording has
            // already begun when 1_idle is requested.
            Managers.Player.anim.Play("1_idle");
        }
    }
}
