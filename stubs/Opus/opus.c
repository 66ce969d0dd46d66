/* Stand-in for the game's native "Opus" plug-in (its source is not in this repository): the functions that Opus.cs
 * imports, over Debian's libopus (libopus-dev, which .ci/run installs when it is missing). One mono encoder tuned
 * for speech, one mono decoder; a frame is frame_size samples at the rate given to init, encoded into at most
 * max_len bytes. signal is OPUS_SIGNAL_VOICE (3001) or OPUS_SIGNAL_MUSIC (3002), cvbr 1 constrains the variable
 * bit rate. The encode and decode functions answer libopus's byte or sample count, or its negative error code.
 * Built by stubs/Stubs.csproj into libOpus.so, beside every assembly that references the stand-ins, where .NET finds
 * it for [DllImport("Opus")]. */
#include <opus/opus.h>

void *OpusEncoderInit(int fs)
{
	int error;
	return opus_encoder_create(fs, 1, OPUS_APPLICATION_VOIP, &error);
}

void OpusEncoderSet(OpusEncoder *enc, int complexity, int signal, int bitrate, int frame_size, int cvbr)
{
	(void)frame_size;
	opus_encoder_ctl(enc, OPUS_SET_COMPLEXITY(complexity));
	opus_encoder_ctl(enc, OPUS_SET_SIGNAL(signal));
	opus_encoder_ctl(enc, OPUS_SET_BITRATE(bitrate));
	opus_encoder_ctl(enc, OPUS_SET_VBR_CONSTRAINT(cvbr));
}

void *OpusDecoderInit(int fs)
{
	int error;
	return opus_decoder_create(fs, 1, &error);
}

int OpusEncoderInt(OpusEncoder *enc, int frame_size, const opus_int16 *in, unsigned char *out, int max_len)
{
	return opus_encode(enc, in, frame_size, out, max_len);
}

int OpusDecoderInt(OpusDecoder *dec, int frame_size, int size, const unsigned char *in, opus_int16 *out)
{
	return opus_decode(dec, in, size, out, frame_size, 0);
}

int OpusEncoderFloat(OpusEncoder *enc, int frame_size, const float *in, unsigned char *out, int max_len)
{
	return opus_encode_float(enc, in, frame_size, out, max_len);
}

int OpusDecoderFloat(OpusDecoder *dec, int frame_size, int size, const unsigned char *in, float *out)
{
	return opus_decode_float(dec, in, size, out, frame_size, 0);
}

void OpusEncoderDispose(OpusEncoder *enc)
{
	opus_encoder_destroy(enc);
}

void OpusDecoderDispose(OpusDecoder *dec)
{
	opus_decoder_destroy(dec);
}
