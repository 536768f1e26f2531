using UnityEngine;

/// <summary>
/// Listens to the microphone between takes and tells MikControl when a voice is heard.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class AudioVisualizer : MonoBehaviour {
	public static bool IsRecording;
	public static bool Record_can;
	public static bool JacinaOk;
	public static float Timer;

	// Mean absolute sample above which the voice is loud enough, and the seconds it must last.
	public float threshold = 0.02f;
	public float VremeGlasa = 0.5f;

	private int sampleCount = 256;
	private float[] samples;
	AudioSource aud;

	void Start () {
		aud = GetComponent<AudioSource> ();
		samples = new float[sampleCount];
	}

	void Update () {
		// Nothing to listen for during a take, a block, the pause panel or with the microphone off.
		if (MikControl.isSpeaking || MikControl.udarac || MikControl.settingsOpen || !MikControl.MicControlIcon) {
			return;
		}

		// MikControl ends the microphone for its takes and blocks, so listening starts again here.
		if (!Microphone.IsRecording ("Built-in Microphone")) {
			aud.clip = Microphone.Start ("Built-in Microphone", true, 1, 44100);
			aud.loop = true;
			aud.Play ();
		}

		float sum = 0;
		aud.GetOutputData (samples, 0);
		foreach (float s in samples) {
			sum += Mathf.Abs (s);
		}
		JacinaOk = sum / sampleCount > threshold;

		if (JacinaOk) {
			Timer += Time.deltaTime;
		} else {
			// MikControl clears Record_can after each take, so the next take waits for a quiet moment.
			Timer = 0;
			Record_can = true;
		}
		IsRecording = Record_can && Timer >= VremeGlasa;
	}
}
