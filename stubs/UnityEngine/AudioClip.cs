// Stand-in for Unity's UnityEngine.AudioClip and AudioListener (the engine is not on this machine): the clip's PCM
// callback delegates; the listener hears nothing.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);

        public delegate void PCMSetPositionCallback(int position);
    }

    public sealed class AudioListener : Behaviour
    {
    }
}
