using UnityEngine;

/// <summary>
/// Listens to the microphone between takes and tells MikControl when a voice is heard.
/// </summary>
public class AudioVisualizer : MonoBehaviour {
	public static bool IsRecording;
	public static bool Record_can;
	public static bool JacinaOk;
	public static float Timer;
}
