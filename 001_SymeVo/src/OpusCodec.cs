/// <summary>
/// Adapts an Opus instance to AudioCodec and forwards float PCM encode and decode calls to it. Init
/// initializes Opus at the given sample rate, sets the encoder at AudioConfig.bitrate with code
/// 3001, and marks speech mode. Setting IsSpeech resets the encoder only when the value changes,
/// passing 3001 for speech and 3002 otherwise. The buffer size comes from Opus.FrameSize.
/// </summary>
public class OpusCodec : AudioCodec {	
	Opus opus;
	bool isSpeech = false;	
	int frameSize = 480;

	public OpusCodec() {
		opus = new Opus(); 
	}
	public bool IsSpeech { 
		get { return isSpeech; } 
		set 
		{ 
			if (isSpeech != value) 
			{
				isSpeech = value; 
				if (isSpeech) {				
					opus.SetEncoder(1, AudioConfig.bitrate, 3001, 0);
				} else {				
					opus.SetEncoder(1, AudioConfig.bitrate, 3002, 0);
				}				
			} 
		} 
	}

	public override bool Init (int sampleRate) {
		opus.InitOpusAll(sampleRate);	
		opus.SetEncoder(1, AudioConfig.bitrate, 3001, 0);	
		isSpeech = true;
		return true;
	}
	public override int OptimalBufferSize { get { return opus.FrameSize;} }
	
	public override void PCMToStreamMedia(float[]  pcmdata, out byte[] streamMedia) {
		streamMedia = opus.EncoderFloat(pcmdata);
	}
	
	public override void StreamMediaToPCM(byte[]  streamMedia, int offset, out float[] pcmdata) {  
		pcmdata = opus.DecoderFloat(streamMedia, offset); 
	}
}
