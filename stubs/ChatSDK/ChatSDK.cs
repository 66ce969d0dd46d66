// Stand-in for the chat SDK's ChatSDK namespace (the SDK is not on this machine): a chat message, a live-audio
// message and the two event delegates.
namespace ChatSDK
{
    public delegate void AudioLiveMsgEvent(AudioLiveMsg msg);

    public delegate void MessageEvent(object sender, Message msg);

    public class Message
    {
        public int msgID;
        public string message;
        public float[] speechData;
    }

    public class AudioLiveMsg
    {
    }
}
