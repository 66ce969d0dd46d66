/*
 * Wraps a native Opus codec library through P/Invoke, turning PCM audio (16-bit or float) into a
 * byte stream of length-prefixed Opus packets and back. InitEncoder and InitDecoder snap the
 * requested rate to a supported one, create the native handles and allocate scratch buffers. The
 * encode, decode and SetEncoder calls need these first; without them they log an error, and the
 * encode and decode calls return null. Encoder and decoder share one samplingRate, so FrameSize
 * follows whichever was initialized last. Scratch and growing output buffers are reused across
 * calls under lock(this), and each call returns a fresh trimmed copy.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;
public class Opus
{
    /// <summary>
    /// Starting value only; InitEncoder calls SetEncoder, which overwrites it with 32000.
    /// </summary>
    int bitrate = 8000;
    int complexity;
    int samplingRate = 24000;
    /// <summary>
    /// Frame length in samples at 48 kHz; FrameSize rescales it to the active rate.
    /// </summary>
    int _frameSize = 2880;
    int signal = 3001;
    int cvbr;

    /// <summary>
    /// Cap on one encoded packet, so its size fits the single length byte written before it in the
    /// output stream; also the size of the encode output and decode input buffers.
    /// </summary>
    const int maxLength = 255;

    /// <summary>
    /// Set true by the matching Init method and false by its Dispose method; the encode and decode
    /// calls check the native handle instead of these flags.
    /// </summary>
    public bool encEnable { get; private set; }
    public bool decEnable { get; private set; }
    /// <summary>
    /// Scale factors between float samples and 16-bit values, e.g. 0.5f * 32768 = 16384 and 16384 *
    /// short2Float = 0.5f.
    /// </summary>
    public const float float2Short = 32768.0f;
    public const float short2Float = 1.0f / 32768.0f;
    IntPtr enc;//编码器ptr
    IntPtr dec;//解码器ptr
    float[] floatDataEnc;//编码输入缓存，action使用者会阻塞引用，不能复用
    short[] shoatDataEnc;//编码输入缓存，action使用者会阻塞引用，不能复用
    byte[] encBuffers;//编码输出缓存
    short[] shortBufferDec;//解码输出缓存
    float[] floatBufferDec;//解码输出缓存
    byte[] dataDec;//解码暂存，使用者会阻塞引用
    int outputBytrArrayLth = 1024;//内部将数据分帧，扩展数组的长度缓存
    int outputIntArrayLth = 1024;//内部将数据分帧，扩展数组的长度缓存
    int outputFloatArrayLth = 1024;//内部将数据分帧，扩展数组的长度缓存
    //编码后的记录数组
    byte[] outputBytrArray;
    //解码后数据缓存
    short[] outputIntArray;
    //解码后数据缓存
    float[] outputFloatArray;

    #region
    /// <summary>
    /// Native entry points loaded from the library named Opus; the handles returned by the Init
    /// functions are passed to every other call and freed with the matching Dispose function.
    /// </summary>
    [DllImport("Opus")]
    static extern IntPtr OpusEncoderInit(int Fs);

    [DllImport("Opus")]
    static extern void OpusEncoderSet(IntPtr enc, int complexity, int signal, int bitrate, int _frame_size, int cvbr);

    [DllImport("Opus")]
    static extern IntPtr OpusDecoderInit(int Fs);

    [DllImport("Opus")]
    static extern int OpusEncoderInt(IntPtr enc, int frame_size, short[] encoder_insrc, byte[] encoder_out, int max_len);

    [DllImport("Opus")]
    static extern int OpusDecoderInt(IntPtr dec, int frame_size, int size, byte[] decoder_insrc, short[] decoder_out);

    [DllImport("Opus")]
    static extern int OpusEncoderFloat(IntPtr enc, int frame_size, float[] encoder_insrc, byte[] encoder_out, int max_len);

    [DllImport("Opus")]
    static extern int OpusDecoderFloat(IntPtr dec, int frame_size, int size, byte[] decoder_insrc, float[] decoder_out);

    [DllImport("Opus")]
    static extern void OpusEncoderDispose(IntPtr enc);
    [DllImport("Opus")]
    static extern void OpusDecoderDispose(IntPtr dec);

    [DllImport("Opus")]
    public static extern int MyOpus();
    #endregion

    //重写计算的帧长度
    public int FrameSize
    {
        get
        {
            // Example: at 24000 Hz this gives 2880 * 24000 / 48000 = 1440 samples per frame; at
            // 8000 Hz it gives 480.
            return _frameSize * samplingRate / 48000;
        }
    }

    ~Opus()
    {
        // The Dispose methods zero each handle after freeing it, so running here after an explicit
        // DisposeAll frees nothing twice.
        DisposeAll();
    }
    /// <summary>
    /// 编/解码器初始化
    /// </summary>
    /// <param name="_samplingRate">要求的采样率</param>
    public void InitOpusAll(int _samplingRate)
    {
        // Both calls set the shared samplingRate to the same snapped value, keeping FrameSize
        // consistent for encoding and decoding.
        InitEncoder(_samplingRate);
        InitDecoder(_samplingRate);
    }
    /// <summary>
    /// 编码器初始化
    /// </summary>
    /// <param name="_samplingRate">要求的采样率</param>
    public void InitEncoder(int _samplingRate)
    {
        // Rounds up to the next supported rate, e.g. 22050 becomes 24000 and 44100 becomes 48000;
        // anything at or below 8000, including zero or negatives, becomes 8000.
        if (_samplingRate > 24000) samplingRate = 48000;
        else if (_samplingRate > 16000) samplingRate = 24000;
        else if (_samplingRate > 12000) samplingRate = 16000;
        else if (_samplingRate > 8000) samplingRate = 12000;
        else samplingRate = 8000;
        outputBytrArray = new byte[outputBytrArrayLth];
        encBuffers = new byte[maxLength];
        // The handle must exist before SetEncoder, which returns early on a zero handle.
        enc = OpusEncoderInit(samplingRate);
        // Applies default settings; the rate snapped above determines the frame size passed along.
        SetEncoder(0, 32000);
        encEnable = true;
    }
    /// <summary>
    /// 解码器初始化
    /// </summary>
    /// <param name="_samplingRate">要求的采样率</param>
    public void InitDecoder(int _samplingRate)
    {
        if (_samplingRate > 24000) samplingRate = 48000;
        else if (_samplingRate > 16000) samplingRate = 24000;
        else if (_samplingRate > 12000) samplingRate = 16000;
        else if (_samplingRate > 8000) samplingRate = 12000;
        else samplingRate = 8000;
        // Holds one packet's payload for the native decoder; 255 bytes matches the largest length
        // a prefix byte can express.
        dataDec = new byte[maxLength];
        dec = OpusDecoderInit(samplingRate);
        decEnable = true;
        Debugger.Log("Opus InitDecoder" + dec.ToString());
    }
    /// <summary>
    /// 设置编码器参数，重新初始化编码器
    /// </summary>
    /// <param name="_complexity">算法复杂度 0 ~ 10</param>
    /// <param name="_bitrate">比特率 6000 ~ 510000</param>
    /// <param name="_signal">语音 or 音乐 模式选择</param>
    /// <param name="_cvbr">vbr或恒定比特率</param>
    public void SetEncoder(int _complexity = 0, int _bitrate = 32000, int _signal = 3001, int _cvbr = 0)
    {
        // Without an encoder the new values are not stored, so settings made before InitEncoder
        // are lost.
        if (IntPtr.Zero == enc)
        {
            Debug.LogError("enc is null");
            return;
        }
        cvbr = _cvbr;
        complexity = _complexity;
        signal = _signal;
        bitrate = _bitrate;
        // Frame size is derived from the current samplingRate, so this must run after the rate is
        // set.
        OpusEncoderSet(enc, complexity, signal, bitrate, FrameSize, cvbr);
    }
    /// <summary>
    /// 释放编解码器
    /// </summary>
    public void DisposeAll()
    {
        DisposeEncoder();
        DisposeDecoder();
    }

    /// <summary>
    /// 释放编码器
    /// </summary>
    public void DisposeEncoder()
    {
        // The zero check plus reset makes repeated disposal harmless; encEnable is cleared even
        // when nothing was allocated.
        if (enc != IntPtr.Zero)
        {
            OpusEncoderDispose(enc);
            enc = IntPtr.Zero;
        }
        encEnable = false;
    }
    /// <summary>
    /// 释放解码器
    /// </summary>
    public void DisposeDecoder()
    {
        if (dec != IntPtr.Zero)
        {
            OpusDecoderDispose(dec);
            dec = IntPtr.Zero;
        }
        decEnable = false;
    }

    /// <summary>
    /// short类型编码
    /// </summary>
    /// <param name="data"></param>
    /// <returns>编码后的数组</returns>
    public byte[] EncoderInt(short[] data)
    {
        if (IntPtr.Zero == enc)
        {
            Debug.LogError("enc is null");
            return null;
        }
        // Allocated once, sized by the FrameSize in force at the first call.
        if (shoatDataEnc == null) shoatDataEnc = new short[FrameSize];
        // Serializes use of the shared encBuffers and outputBytrArray across callers.
        lock (this)
        {
            //需要整除5，5,10,20,40,60ms，这里是60ms
            int _lth = data.Length / FrameSize;
            int _lengthEnc = 0;
            int _outputBytrArrayLth = 0;
            // Encodes every whole frame in data, plus one more frame, padded with silence, for any
            // samples left over. For example, 3000 samples at FrameSize 1440 give two full frames
            // and a third from the 120 left over.
            for (int i = 0; i <= _lth; i++)
            {
                if (i == _lth)
                {
                    // Input that divides evenly into frames ends here, and empty input returns an
                    // empty array.
                    if (data.Length == i * FrameSize) break;
                    // Zero-fills the tail of the final partial frame, which would otherwise still
                    // hold samples from the previous frame.
                    Array.Clear(shoatDataEnc, 0, shoatDataEnc.Length);
                    Array.Copy(data, i * FrameSize, shoatDataEnc, 0, data.Length - i * FrameSize);
                }
                else Array.Copy(data, i * FrameSize, shoatDataEnc, 0, FrameSize);
                // The native call writes up to maxLength bytes into encBuffers and returns the
                // packet size used below.
                _lengthEnc = OpusEncoderInt(enc, FrameSize, shoatDataEnc, encBuffers, maxLength);
                // The extra 1 reserves room for the length prefix. Example: 1000 bytes used and a
                // 40-byte packet need 1041, so the buffer grows from 1024 to 2048.
                if (_outputBytrArrayLth + _lengthEnc + 1 > outputBytrArrayLth)
                {
                    while (_outputBytrArrayLth + _lengthEnc + 1 > outputBytrArrayLth)
                        outputBytrArrayLth += 1024;//这里得保证至少每次加1024
                    Array.Resize(ref outputBytrArray, outputBytrArrayLth);
                }
                // Stream layout per frame: one length byte, then that many packet bytes; the
                // decoders read this layout back.
                outputBytrArray[_outputBytrArrayLth] = (byte)_lengthEnc;
                _outputBytrArrayLth++;
                Array.Copy(encBuffers, 0, outputBytrArray, _outputBytrArrayLth, _lengthEnc);
                _outputBytrArrayLth += _lengthEnc;
            }
            // Returns a trimmed copy because outputBytrArray is reused and overwritten by the next
            // call.
            byte[] returnByte = new byte[_outputBytrArrayLth];
            Array.Copy(outputBytrArray, returnByte, _outputBytrArrayLth);
            return returnByte;
        }
    }
    /// <summary>
    /// float类型编码
    /// </summary>
    /// <param name="data"></param>
    /// <returns>编码后的数组</returns>
    public byte[] EncoderFloat(float[] data)
    {
        if (IntPtr.Zero == enc)
        {
            Debug.LogError("enc is null");
            return null;
        }
        if (floatDataEnc == null) floatDataEnc = new float[FrameSize];
        lock (this)
        {
            //需要整除5，5,10,20,40,60ms，这里是60ms
            int _lth = data.Length / FrameSize;
            int _lengthEnc = 0;
            int _outputBytrArrayLth = 0;
            // Same framing and output layout as EncoderInt, with float samples.
            for (int i = 0; i <= _lth; i++)
            {
                if (i == _lth)
                {
                    if (data.Length == i * FrameSize) break;
                    Array.Clear(floatDataEnc, 0, floatDataEnc.Length);
                    Array.Copy(data, i * FrameSize, floatDataEnc, 0, data.Length - i * FrameSize);
                }
                else Array.Copy(data, i * FrameSize, floatDataEnc, 0, FrameSize);
                _lengthEnc = OpusEncoderFloat(enc, FrameSize, floatDataEnc, encBuffers, maxLength);
                if (_outputBytrArrayLth + _lengthEnc + 1 > outputBytrArrayLth)
                {
                    while (_outputBytrArrayLth + _lengthEnc + 1 > outputBytrArrayLth)
                        outputBytrArrayLth += 1024;//这里得保证至少每次加1024
                    Array.Resize(ref outputBytrArray, outputBytrArrayLth);
                }
                outputBytrArray[_outputBytrArrayLth] = (byte)_lengthEnc;
                _outputBytrArrayLth++;
                Array.Copy(encBuffers, 0, outputBytrArray, _outputBytrArrayLth, _lengthEnc);
                _outputBytrArrayLth += _lengthEnc;
            }
            byte[] returnByte = new byte[_outputBytrArrayLth];
            Array.Copy(outputBytrArray, returnByte, _outputBytrArrayLth);
            return returnByte;
        }
    }
    /// <summary>
    /// short解码
    /// </summary>
    /// <param name="data"></param>
    /// <param name="offset"></param>
    /// <returns>解码后的数组</returns>
    public short[] DecoderInt(byte[] data, int offset = 0)
    {
        if (IntPtr.Zero == dec)
        {
            Debug.LogError("dec is null");
            return null;
        }
        if (shortBufferDec == null) shortBufferDec = new short[FrameSize];
        if (outputIntArray == null) outputIntArray = new short[outputIntArrayLth];

        lock (this)
        {
            // Reading starts at offset, letting callers skip bytes that come before the packets.
            int _lth = offset;
            int _lengthEnc = 0;
            int _lengthDec = 0;
            int _outputIntArray = 0;
            while (_lth < data.Length)
            {
                // Each packet begins with its length byte, as written by the encoders.
                _lengthEnc = data[_lth];
                _lth++;
                // A length reaching past the end of data stops decoding, returning only the frames
                // decoded so far.
                if (_lengthEnc > data.Length - _lth || _lengthEnc > dataDec.Length) break;
                Array.Copy(data, _lth, dataDec, 0, _lengthEnc);
                // The code treats only a positive result as a count of decoded samples to copy
                // out.
                _lengthDec = OpusDecoderInt(dec, FrameSize, _lengthEnc, dataDec, shortBufferDec);
                //单线网游戏可能会有超时导致音频包不完整导致实际帧数不正确
                //这里做了丢弃处理了bug，但可能会丢话
                if (_lengthDec > 0)
                {
                    // Grows in 1024-sample steps; e.g. at 24000 Hz the first 1440-sample frame
                    // grows the initial 1024 to 2048.
                    if (_outputIntArray + _lengthDec > outputIntArrayLth)
                    {
                        while (_outputIntArray + _lengthDec > outputIntArrayLth)
                            outputIntArrayLth += 1024;//这里得保证至少每次加1024
                        Array.Resize(ref outputIntArray, outputIntArrayLth);
                    }
                    Array.Copy(shortBufferDec, 0, outputIntArray, _outputIntArray, _lengthDec);
                    _outputIntArray += _lengthDec;
                }
                // Skips the frame's payload even when decoding gave no samples, so DecoderInt
                // drops that frame and continues with the next.
                _lth += _lengthEnc;
            }
            // Trimmed copy, since outputIntArray is shared across calls.
            short[] returnShort = new short[_outputIntArray];
            Array.Copy(outputIntArray, returnShort, _outputIntArray);
            return returnShort;
        }
    }
    /// <summary>
    /// float解码
    /// </summary>
    /// <param name="data"></param>
    /// <param name="offset"></param>
    /// <returns>解码后的数组</returns>
    public float[] DecoderFloat(byte[] data, int offset = 0)
    {
        if (IntPtr.Zero == dec)
        {
            Debug.LogError("dec is null");
            return null;
        }
        if (floatBufferDec == null) floatBufferDec = new float[FrameSize];
        if (outputFloatArray == null) outputFloatArray = new float[outputFloatArrayLth];

        lock (this)
        {
            int _lth = offset;
            int _lengthEnc = 0;
            int _lengthDec = 0;
            int _outputFloatArray = 0;
            while (_lth < data.Length)
            {
                _lengthEnc = data[_lth];
                _lth++;
                // Unlike DecoderInt, a bad length is logged before stopping.
                if (_lengthEnc > data.Length - _lth || _lengthEnc > dataDec.Length)
                {
                    Debugger.LogError("not support audiodata. frame length:" + _lengthEnc);
                    break;
                }
                Array.Copy(data, _lth, dataDec, 0, _lengthEnc);
                _lengthDec = OpusDecoderFloat(dec, FrameSize, _lengthEnc, dataDec, floatBufferDec);
                //单线网游戏可能会有超时导致音频包不完整导致实际帧数不正确
                //这里做了丢弃处理了bug，但可能会丢话
                if (_lengthDec > 0)
                {
                    if (_outputFloatArray + _lengthDec > outputFloatArrayLth)
                    {
                        while (_outputFloatArray + _lengthDec > outputFloatArrayLth)
                            outputFloatArrayLth += 1024;//这里得保证至少每次加1024
                        Array.Resize(ref outputFloatArray, outputFloatArrayLth);
                    }
                    Array.Copy(floatBufferDec, 0, outputFloatArray, _outputFloatArray, _lengthDec);
                    _outputFloatArray += _lengthDec;
                }
                else
                {
                    // Here a frame that yields no samples ends decoding, whereas DecoderInt skips
                    // it and continues.
                    Debugger.LogError("not support audiodata. error:" + _lengthDec);
                    break;
                }

                _lth += _lengthEnc;
            }
            // Trimmed copy of the shared buffer, holding only the frames decoded before any stop.
            float[] returnFloat = new float[_outputFloatArray];
            Array.Copy(outputFloatArray, returnFloat, _outputFloatArray);
            return returnFloat;
        }
    }
}
