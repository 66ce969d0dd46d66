// Stand-in for Unity's UnityEngine.AudioClip (the engine is not on this machine): only its PCM callback delegates so far.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);

        public delegate void PCMSetPositionCallback(int position);
    }
}
