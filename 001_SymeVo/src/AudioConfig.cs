/// <summary>
/// Static shared settings; the Opus codec reads bitrate and the Speex codec reads speexQuality.
/// </summary>
public class AudioConfig {
	public static int audioLiveSampleRate = 24000;
	public static int speechSampleRate = 16000;
	public static float live_latency = 0.5f;
	public static int bitrate = 32000;
	public static int speexQuality = 8;	
}
