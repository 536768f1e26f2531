// Stand-in for the engine's audio: AudioClip, AudioSource (keeps its settings and records what it
// played; nothing is heard), AudioListener, AudioMixer (keeps each float set) and Microphone (no
// device: Start hands out a blank clip whose samples the host or a test can fill).
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        // Mono samples; null for a blank clip from the scene. Microphone.Start makes them.
        public float[] samples;
        public int frequency;
        public float length => samples == null || frequency == 0 ? 0f : (float)samples.Length / frequency;
    }

    public class AudioSource : Behaviour
    {
        bool playing;
        float startTime;

        // Test hook: every clip played (Play and PlayOneShot), in order.
        public readonly List<AudioClip> Played = new List<AudioClip>();

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }

        // A clip with samples ends after its length unless looping; a blank clip plays until Stop.
        public bool isPlaying => playing && clip != null &&
            (loop || clip.samples == null || Time.time - startTime < clip.length);

        public void Play()
        {
            playing = true;
            startTime = Time.time;
            Played.Add(clip);
        }

        public void Stop() { playing = false; }

        public void PlayOneShot(AudioClip clip) => Played.Add(clip);
        public void PlayOneShot(AudioClip clip, float volumeScale) => Played.Add(clip);

        // What is playing now: the clip's samples from the play position, else silence.
        public void GetOutputData(float[] data, int channel)
        {
            System.Array.Clear(data, 0, data.Length);
            if (!isPlaying || clip.samples == null || clip.samples.Length == 0) return;
            int n = clip.samples.Length;
            int pos = (int)((Time.time - startTime) * clip.frequency);
            for (int i = 0; i < data.Length; i++)
            {
                int k = pos + i;
                if (k >= n) { if (!loop) break; k %= n; }
                data[i] = clip.samples[k];
            }
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    // One stand-in device, whatever name is given.
    public class Microphone
    {
        static AudioClip recording;
        static bool loopRecording;
        static float startTime;

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            recording = new AudioClip { name = "Microphone", frequency = frequency, samples = new float[lengthSec * frequency] };
            loopRecording = loop;
            startTime = Time.time;
            return recording;
        }

        // The sample being written now: advances with time since Start, wrapping at the clip's end when looping.
        public static int GetPosition(string deviceName)
        {
            if (recording == null || recording.samples.Length == 0) return 0;
            int n = recording.samples.Length;
            int pos = (int)((Time.time - startTime) * recording.frequency);
            return loopRecording ? pos % n : System.Math.Min(pos, n);
        }

        public static bool IsRecording(string deviceName) => recording != null;

        public static void End(string deviceName) { recording = null; }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            floats[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) => floats.TryGetValue(name, out value);
    }
}
