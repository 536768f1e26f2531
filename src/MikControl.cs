/*
 * Each frame, Update runs Stop, Recodring and TimeMuzika. A take starts when
 * AudioVisualizer.IsRecording is set and the player is awake in the Normalan3 0 state, with the
 * dressing, arrangement, WC, wardrobe and Halloween screens closed. save then records six seconds,
 * plays them back with the Prica animation, returns to an idle pose and resets the shared
 * AudioVisualizer flags. Cekaj21 then holds udarac for four seconds as a cooldown. TimeMuzika and
 * AddTime count the seconds in which output volume is above zero into VremeJACE.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]

public class MikControl : MonoBehaviour
{

    Microphone MicIn;

    public static float SoundSave;
    public bool IsSound;
    public int Time;

    public static bool isSpeaking;

    float Volume;

    public static bool MicControlIcon;

    public int VremeJACE;

    public Toggle Mikrofon;

    public static int snima;
    public static bool udarac;

    public AudioSource aud;

    public static bool settingsOpen;

    void Start()
    {
        SoundSave = PlayerPrefs.GetFloat("Sound1", SoundSave);
        MicControlIcon = true;
        udarac = false;
        VremeJACE = 0;

        InvokeRepeating("AddTime", 0.0f, 1.0f);
    }

    void Update()
    {
        Stop();
        Recodring();
        TimeMuzika();

        // udarac stays set while Presvlacenje1 is open; the Stop coroutine that leaving the room
        // starts (ArrangementMode) clears it a few seconds later.
        if (Managers.Room.Presvlacenje1.activeInHierarchy)
        {
            udarac = true;
        }
    }

    public void Stop()
    {
        if (udarac)
        {
            Microphone.End("Built-in Microphone");
            aud.Stop();
            AudioVisualizer.Timer = 0;
            // StopCoroutine with a string stops only coroutines started under that name, which
            // matches StartCoroutine("save") in Recodring.
            StopCoroutine("save");
            isSpeaking = false;
            AudioVisualizer.Record_can = false;
            AudioVisualizer.JacinaOk = false;
        }
        if (settingsOpen)
        {
            StopCoroutine("save");
            Microphone.End("Built-in Microphone");
            aud.Stop();
            // While settingsOpen stays true, this block runs every frame, ending the microphone
            // and forcing Idle; Settings.QuitSettings clears the flag.
            Managers.Player.anim.Play("Idle");
        }
    }

    public void stopzasobe()
    {
        Microphone.End("Built-in Microphone");
        aud.Stop();
        AudioVisualizer.Timer = 0;
        StopCoroutine("save");
        isSpeaking = false;
        AudioVisualizer.Record_can = false;
        AudioVisualizer.JacinaOk = false;
    }

    IEnumerator save()
    {
        Managers.Player.anim.Play("SLUSA");

        aud.clip = Microphone.Start("Built-in Microphone", true, 6, 44100);
        // The six-second wait matches the clip length, so the looping buffer is filled once before
        // End.
        yield return new WaitForSeconds(6);
        Microphone.End("Built-in Microphone");
        snima = 0;
        yield return new WaitForSeconds(0.1f);

        if (Managers.Player.isAwake)
        {
            Managers.Player.anim.Play("Prica");
            aud.Play();
        }

        Time = 0;

        // Measured from the start of the take, playback begins after about 6.1 seconds, the idle
        // pose after 11.8, and the flag reset after 15.8, followed by the four-second Cekaj21
        // cooldown.
        yield return new WaitForSeconds(5.7f);
        if (Managers.Room.BedRoom.activeInHierarchy)
        {
            Managers.Player.anim.Play("SpavacaIdleBudan");
        }
        else
        {
            Managers.Player.anim.Play("Idle");
        }

        yield return new WaitForSeconds(4.0f);

        isSpeaking = false;
        VremeJACE = 0;
        AudioVisualizer.Timer = 0;
        AudioVisualizer.Record_can = false;
        AudioVisualizer.JacinaOk = false;

        if (Managers.Room.BedRoom.activeInHierarchy)
        {
            Managers.Player.anim.Play("SpavacaIdleBudan");
        }
        else
        {
            Managers.Player.anim.Play("Idle");
        }

        StartCoroutine("Cekaj21");
    }

    public void Recodring()
    {

        if (MicControlIcon == true && udarac == false)
        {
            if (Managers.Player.isAwake &&

            AudioVisualizer.IsRecording &&
            !Managers.Room.Presvlacenje1.activeInHierarchy &&
            !Managers.Arrangement.isActiveArrangment &&
            !Managers.Room.WC.activeInHierarchy &&
            !Managers.Wardrobe.isActiveWarderobe &&
            Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Normalan3 0")
            &&

            !Managers.Room.WC.activeInHierarchy &&
            !Managers.Wardrobe.isActiveWarderobe &&
            Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("Normalan3 0") &&
            !Managers.Room.Halloween.activeInHierarchy)
            {
                isSpeaking = true;
                // Clearing IsRecording stops a take from starting again next frame.
                AudioVisualizer.IsRecording = false;
                StartCoroutine("save");
            }
        }

    }

    public void TimeMuzika()
    {
        AudioSource aud = GetComponent<AudioSource>();
        float[] data = new float[735];
        aud.GetOutputData(data, 0);

        ArrayList absSamples = new ArrayList();
        foreach (float sample in data)
        {
            absSamples.Add(Mathf.Abs(sample));
        }

        absSamples.Sort();
        // Index 367 is the middle of 735 sorted values (indices 0 to 734), so Volume is the median
        // absolute output sample of this frame.
        Volume = (float)absSamples[367];
    }

    void AddTime()
    {

        // Called once a second by InvokeRepeating from Start, so VremeJACE counts the seconds
        // whose latest median sample was above zero; save resets it to 0.
        if (Volume > 0.0f)
        {
            VremeJACE += 1;
        }
    }

    void SnimaTime()
    {
        if (snima > 0)
        {
            snima += 1;
        }
    }

    IEnumerator Cekaj21()
    {
        // While udarac is true, Stop clears the microphone and AudioVisualizer state every frame,
        // and Recodring cannot start a take.
        udarac = true;
        yield return new WaitForSeconds(4);
        udarac = false;
    }

    public void ToogleSound()
    {
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
        Managers.Room.GlobalAudioSource.Play();

        if (Mikrofon.isOn == false)
        {
            MicControlIcon = true;
        }

        else
        {
            MicControlIcon = false;
        }
    }
}
