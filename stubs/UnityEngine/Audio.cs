// Stand-in for Unity's UnityEngine.AudioSource (the engine is not on this machine): it keeps its clip, volume and
// mute, says whether Play left it playing, and records each PlayOneShot in oneShots; nothing is heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        /// <summary>What one PlayOneShot was given (not Unity's: the record of the stand-in).</summary>
        public struct OneShot
        {
            public AudioClip clip;
            public float volumeScale;
        }

        public readonly List<OneShot> oneShots = new List<OneShot>();

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            PlayOneShot(clip, 1f);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            oneShots.Add(new OneShot { clip = clip, volumeScale = volumeScale });
        }
    }
}
