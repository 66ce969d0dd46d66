using System.Collections.Generic;
using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// The looping sounds of the world (zone ambience) and the state each of them is meant to be in, playing or
    /// stopped, whatever the sound setting lets it do now.
    /// </summary>
    public static class LoopSoundManager
    {
        public enum LoopSoundState
        {
            StateStop,
            StatePlaying
        }

        static readonly Dictionary<AudioSource, LoopSoundState> s_Sounds = new Dictionary<AudioSource, LoopSoundState>();

        public static void AddLoopSound(AudioSource source)
        {
            if (!s_Sounds.ContainsKey(source))
            {
                s_Sounds.Add(source, LoopSoundState.StateStop);
            }
        }

        public static void RemoveLoopSound(AudioSource source)
        {
            s_Sounds.Remove(source);
        }

        public static void LoopSoundPlayState(AudioSource source, LoopSoundState state)
        {
            if (s_Sounds.ContainsKey(source))
            {
                s_Sounds[source] = state;
            }
        }
    }
}
