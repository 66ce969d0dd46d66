// Stand-in for the game's Speex codec class (its source is not in this repository), over Debian's libspeex
// (libspeex-dev, which .ci/run installs when it is missing): narrowband speech (8 kHz, 160-sample frames) at the
// quality given (0 to 10). EncodeInt turns samples in [-1, 1] into 16-bit frames, the last one filled up with
// silence, and encodes each behind a one-byte length; DecodeInt reads such frames from offset on and gives their
// samples back, stopping at a frame that is cut short or can't be decoded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

public class Speex
{
    const string Library = "speex";
    const int SPEEX_GET_FRAME_SIZE = 3;
    const int SPEEX_SET_QUALITY = 4;
    const int SPEEX_MODEID_NB = 0;
    const int BitsSize = 64;  // sizeof(SpeexBits) is 40 on 64-bit targets; the struct is only handed back to libspeex

    readonly IntPtr m_Encoder;
    readonly IntPtr m_Decoder;
    readonly IntPtr m_EncoderBits = Marshal.AllocHGlobal(BitsSize);
    readonly IntPtr m_DecoderBits = Marshal.AllocHGlobal(BitsSize);
    readonly int m_FrameSize;

    public Speex(int quality)
    {
        IntPtr mode = speex_lib_get_mode(SPEEX_MODEID_NB);
        m_Encoder = speex_encoder_init(mode);
        m_Decoder = speex_decoder_init(mode);
        speex_encoder_ctl(m_Encoder, SPEEX_SET_QUALITY, ref quality);
        speex_encoder_ctl(m_Encoder, SPEEX_GET_FRAME_SIZE, ref m_FrameSize);
        speex_bits_init(m_EncoderBits);
        speex_bits_init(m_DecoderBits);
    }

    ~Speex()
    {
        speex_bits_destroy(m_EncoderBits);
        speex_bits_destroy(m_DecoderBits);
        Marshal.FreeHGlobal(m_EncoderBits);
        Marshal.FreeHGlobal(m_DecoderBits);
        speex_encoder_destroy(m_Encoder);
        speex_decoder_destroy(m_Decoder);
    }

    public byte[] EncodeInt(float[] data)
    {
        short[] frame = new short[m_FrameSize];
        byte[] bytes = new byte[255];
        MemoryStream output = new MemoryStream();
        lock (this)
        {
            for (int i = 0; i < data.Length; i += m_FrameSize)
            {
                for (int j = 0; j < m_FrameSize; j++)
                {
                    float sample = i + j < data.Length ? data[i + j] * 32768f : 0f;
                    frame[j] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, sample));
                }
                speex_bits_reset(m_EncoderBits);
                speex_encode_int(m_Encoder, frame, m_EncoderBits);
                int length = speex_bits_write(m_EncoderBits, bytes, bytes.Length);
                output.WriteByte((byte)length);
                output.Write(bytes, 0, length);
            }
        }
        return output.ToArray();
    }

    public float[] DecodeInt(byte[] data, int offset)
    {
        short[] frame = new short[m_FrameSize];
        List<float> samples = new List<float>();
        lock (this)
        {
            int i = offset;
            while (i < data.Length)
            {
                int length = data[i++];
                if (length > data.Length - i)
                    break;
                byte[] bytes = new byte[length];
                Array.Copy(data, i, bytes, 0, length);
                i += length;
                speex_bits_read_from(m_DecoderBits, bytes, length);
                if (speex_decode_int(m_Decoder, m_DecoderBits, frame) != 0)
                    break;
                foreach (short s in frame)
                    samples.Add(s / 32768f);
            }
        }
        return samples.ToArray();
    }

    [DllImport(Library)] static extern IntPtr speex_lib_get_mode(int mode);
    [DllImport(Library)] static extern IntPtr speex_encoder_init(IntPtr mode);
    [DllImport(Library)] static extern IntPtr speex_decoder_init(IntPtr mode);
    [DllImport(Library)] static extern void speex_encoder_destroy(IntPtr state);
    [DllImport(Library)] static extern void speex_decoder_destroy(IntPtr state);
    [DllImport(Library)] static extern int speex_encoder_ctl(IntPtr state, int request, ref int value);
    [DllImport(Library)] static extern int speex_encode_int(IntPtr state, short[] input, IntPtr bits);
    [DllImport(Library)] static extern int speex_decode_int(IntPtr state, IntPtr bits, short[] output);
    [DllImport(Library)] static extern void speex_bits_init(IntPtr bits);
    [DllImport(Library)] static extern void speex_bits_destroy(IntPtr bits);
    [DllImport(Library)] static extern void speex_bits_reset(IntPtr bits);
    [DllImport(Library)] static extern int speex_bits_write(IntPtr bits, byte[] bytes, int maxLength);
    [DllImport(Library)] static extern void speex_bits_read_from(IntPtr bits, byte[] bytes, int length);
}
