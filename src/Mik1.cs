/*
 * Every 12 seconds, after a one-second start delay, tries to record a 4-second microphone take and
 * play it back, while Update keeps loudness as the mean absolute level of aud1's output. Prica
 * acts as a gate: Recodring clears it before starting save, and save sets it again once playback
 * has begun. Because of this, only one take runs at a time, and a take of 4 seconds plus a zero
 * delay always ends before the next 12-second call.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]

public class Mik1 : MonoBehaviour
{

    public bool Prica;

    public float loudness;
    public float sensitivity = 100.0f;

    private int sampleCount = 1024;
    private float refValue = 0.1f;
    private float threshold = 0.02f;
    public GUIText display;

    private float rmsValue;
    private float dbValue;
    private float pitchValue;

    private float[] samples;
    private float[] spectrum;

    bool Slusa_moze;

    public AudioSource aud1;
    public AudioClip MIC111;
    float Duzina;

    void Start()
    {
        Prica = true;
        InvokeRepeating("Recodring", 1.0f, 12.0f);
    }

    IEnumerator save(float time)
    {
        AudioSource aud = GetComponent<AudioSource>();

        if (Soap.KOlkoBalonceta < 1)
        {
            Managers.Player.anim.Play("slusa");
        }
        aud.clip = Microphone.Start("Built-in Microphone", true, 10, 44100);
        yield return new WaitForSeconds(4);
        MIC111 = aud1.clip;
        Microphone.End("Built-in Microphone");
        yield return new WaitForSeconds(time);

        aud.Play();

        if (Soap.KOlkoBalonceta < 1)
        {
            Managers.Player.anim.Play("Prica");
        }

        Prica = true;
    }

    public void Recodring()
    {

        if (Managers.Player.isAwake && Prica)
        {
            // A take starts only from the 1_Idle state on animator layer 0; in any other state
            // this call is skipped until the next one.
            if (Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName("1_Idle"))
            {
                Prica = false;
                Managers.Player.anim.Play("25_slusa");
                StartCoroutine(save(0.0f));
            }
        }
    }

    void Update()
    {
        loudness = GetAveragedVolume() * sensitivity;
    }

    float GetAveragedVolume()
    {
        float[] data = new float[256];
        float sum = 0;
        aud1.GetOutputData(data, 0);
        foreach (float s in data)
        {
            sum += Mathf.Abs(s);
        }
        // Mean of the absolute sample values; for example, an average level of 0.01 times
        // sensitivity 100 gives a loudness of 1.
        return sum / 256;
    }
}
