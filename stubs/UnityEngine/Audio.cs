// Stands in for the Unity engine: AudioListener, AudioSource, AudioClip and the audio mixer group; they hold values and play no sound.
namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

    public static class AudioListener
    {
        /// <summary>The master volume, 1 by default.</summary>
        public static float volume { get; set; } = 1f;
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    /// <summary>Playing marks the source playing; with no sound output nothing ends it but Stop.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float volume { get; set; } = 1f;
        public float spatialBlend { get; set; }
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }
        public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }
        public bool isPlaying { get; private set; }
        public float time { get; set; }

        bool _paused;
        public void Play() { isPlaying = clip != null; _paused = false; time = 0f; }
        public void PlayDelayed(float delay) { Play(); }
        public void Stop() { isPlaying = false; _paused = false; }
        public void Pause() { _paused = isPlaying; isPlaying = false; }
        public void UnPause() { if (_paused) isPlaying = true; _paused = false; }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object { }
}
