using System;
using Xunit;

public class CodecTests
{
    // How alike the decoded samples are to the tone: the best correlation (1 is the same wave) over the lags that
    // the codec's delay can take, and the loudness of the decoded wave against the tone's.
    static void AssertCloseToTone(AudioCodec codec, int sampleRate)
    {
        Assert.True(codec.Init(sampleRate));
        float[] tone = new float[sampleRate];
        for (int i = 0; i < tone.Length; i++)
            tone[i] = 0.5f * (float)Math.Sin(2 * Math.PI * 440 * i / sampleRate);
        byte[] stream;
        codec.PCMToStreamMedia(tone, out stream);
        float[] decoded;
        codec.StreamMediaToPCM(stream, 0, out decoded);

        Assert.True(stream.Length < tone.Length / 4, "not compressed: " + stream.Length + " bytes");
        Assert.True(decoded.Length >= tone.Length, "decoded " + decoded.Length + " of " + tone.Length);
        int from = sampleRate / 4, to = sampleRate * 3 / 4;
        double best = 0, loudness = 0;
        for (int lag = 0; lag < sampleRate / 20; lag++)
        {
            double xy = 0, xx = 0, yy = 0;
            for (int i = from; i < to; i++)
            {
                xy += tone[i] * decoded[i + lag];
                xx += tone[i] * tone[i];
                yy += decoded[i + lag] * decoded[i + lag];
            }
            if (xy / Math.Sqrt(xx * yy) > best)
            {
                best = xy / Math.Sqrt(xx * yy);
                loudness = Math.Sqrt(yy / xx);
            }
        }
        Assert.True(best > 0.98, "correlation " + best);
        Assert.InRange(loudness, 0.8, 1.2);
    }

    [Fact]
    public void OpusGivesBackTheToneItEncoded()
    {
        AssertCloseToTone(new OpusCodec(), 16000);
    }

    [Fact]
    public void OpusGivesBackAsManyFramesAsItWasGiven()
    {
        OpusCodec codec = new OpusCodec();
        Assert.True(codec.Init(16000));
        float[] pcm = new float[2 * codec.OptimalBufferSize];
        for (int i = 0; i < pcm.Length; i++)
            pcm[i] = 0.5f * (float)Math.Sin(2 * Math.PI * 440 * i / 16000);
        byte[] stream;
        codec.PCMToStreamMedia(pcm, out stream);
        float[] decoded;
        codec.StreamMediaToPCM(stream, 0, out decoded);
        Assert.Equal(pcm.Length, decoded.Length);
    }

    [Fact]
    public void SpeexGivesBackTheToneItEncoded()
    {
        AssertCloseToTone(new SpeexCodec(), 8000);
    }
}
