using System.Collections;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class mik2 : MonoBehaviour
{

    public float loudness;
    public float sensitivity = 100.0f;

    IEnumerator Start()
    {
        // A null device means the default microphone.
        GetComponent<AudioSource>().clip = Microphone.Start(null, true, 10, 44100);
        GetComponent<AudioSource>().loop = true;
        // This waits frame by frame until the microphone has written at least one sample, so
        // playback never starts on an empty clip.
        while (!(Microphone.GetPosition(null) > 0)) { yield return null; }
        GetComponent<AudioSource>().Play();

    }

    void Update()
    {
        loudness = GetAveragedVolume() * sensitivity;
    }

    /// <summary>
    /// Same formula as Mik1: 256 samples averaged, so the result ranges from 0 to 1 before scaling.
    /// </summary>
    float GetAveragedVolume()
    {
        float[] data = new float[256];
        float sum = 0;
        GetComponent<AudioSource>().GetOutputData(data, 0);
        foreach (float s in data)
        {
            sum += Mathf.Abs(s);
        }
        return sum / 256;
    }
}
