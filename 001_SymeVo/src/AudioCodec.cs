/// <summary>
/// Base codec defaults: Init returns false, both conversions output null, and the suggested buffer
/// size is 1024.
/// </summary>
public class AudioCodec {
	public virtual bool Init (int sampleRate) { return false;}
	public virtual int OptimalBufferSize { get { return 1024;} }
	public virtual void PCMToStreamMedia(float[]  pcmdata, out byte[] streamMedia) {
		streamMedia = null; 
	}
	
	public virtual void StreamMediaToPCM(byte[]  streamMedia, int offset, out float[] pcmdata) {  
		pcmdata = null; 
	}
}
