/// <summary>
/// Adapts a Speex instance, built with AudioConfig.speexQuality, to AudioCodec. Init ignores the
/// sample rate and returns true, the buffer size is fixed at 160, and conversions call EncodeInt
/// and DecodeInt.
/// </summary>
public class SpeexCodec : AudioCodec {	
	Speex speex;
	bool isSpeech = false;	
	int frameSize = 480;
	
	public SpeexCodec() {
		speex = new Speex(AudioConfig.speexQuality);
	}
	
	public override bool Init (int sampleRate) {
		return true;
	}
	
	public override int OptimalBufferSize { get { return 160;} }
	
	public override void PCMToStreamMedia(float[]  pcmdata, out byte[] streamMedia) {
		streamMedia = speex.EncodeInt(pcmdata);
	}
	
	public override void StreamMediaToPCM(byte[]  streamMedia, int offset, out float[] pcmdata) {  
		pcmdata = speex.DecodeInt(streamMedia, offset); 
	}
}
