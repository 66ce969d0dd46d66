// Stand-in for QuickLZSharp.QuickLZ, the C# port of QuickLZ 1.5 (third party, not on NuGet): decompression of a
// QuickLZ 1.5 block, written from the format. A block starts with a header: byte 0 holds the flags (bit 0 set =
// compressed, bit 1 set = 9-byte header, bits 2-3 = level), then the compressed and decompressed sizes (one byte
// each in a 3-byte header, 32-bit little-endian each in a 9-byte header). A stored block is the data itself;
// a compressed one (level 1) is a series of 32-bit control words, each followed by the items its bits describe.
using System;

namespace QuickLZSharp
{
    public static class QuickLZ
    {
        const int HashBits = 12;
        const int HashMask = (1 << HashBits) - 1;
        // Neither a match nor its hash runs into the last bytes of the block: they always come as literals.
        const int LiteralTail = 11;

        public static byte[] decompress(byte[] source)
        {
            if (source == null || source.Length < 3)
                throw new ArgumentException("QuickLZ: no header");
            byte flags = source[0];
            int headerSize = (flags & 2) != 0 ? 9 : 3;
            if (source.Length < headerSize)
                throw new ArgumentException("QuickLZ: short header");
            int size = headerSize == 9 ? (int)ReadUInt32(source, 5) : source[2];
            byte[] output = new byte[size];

            if ((flags & 1) == 0)
            {
                Buffer.BlockCopy(source, headerSize, output, 0, size);
                return output;
            }
            int level = (flags >> 2) & 3;
            if (level != 1)
                throw new NotSupportedException("QuickLZ: compression level " + level + " is not supported");

            Level1Decoder decoder = new Level1Decoder(source, headerSize, output);
            decoder.Run();
            return output;
        }

        // The decompressed size that the block's header gives.
        public static int get_decompressed_size(byte[] source)
        {
            if (source == null || source.Length < 3)
                throw new ArgumentException("QuickLZ: no header");
            if ((source[0] & 2) == 0)
                return source[2];
            if (source.Length < 9)
                throw new ArgumentException("QuickLZ: short header");
            return (int)ReadUInt32(source, 5);
        }

        static uint ReadUInt32(byte[] b, int at)
        {
            return (uint)(b[at] | b[at + 1] << 8 | b[at + 2] << 16 | b[at + 3] << 24);
        }

        // Level 1 names a match by the hash of its first three bytes: the decoder keeps the same table of "last
        // position with this hash" as the encoder did, filling it in as the output grows.
        class Level1Decoder
        {
            readonly byte[] m_In;
            readonly byte[] m_Out;
            readonly int[] m_LastPosition = new int[1 << HashBits];
            int m_InPos;
            int m_OutPos;
            int m_Hashed = -1;
            uint m_Control = 1;

            public Level1Decoder(byte[] input, int start, byte[] output)
            {
                m_In = input;
                m_InPos = start;
                m_Out = output;
            }

            public void Run()
            {
                int lastMatchStart = m_Out.Length - LiteralTail;
                while (m_OutPos < m_Out.Length)
                {
                    // The control word's highest set bit is a marker: when only it is left, a new word follows.
                    if (m_Control == 1)
                    {
                        m_Control = ReadUInt32(m_In, m_InPos);
                        m_InPos += 4;
                    }
                    bool isMatch = (m_Control & 1) != 0;
                    if (isMatch)
                    {
                        m_Control >>= 1;
                        CopyMatch();
                    }
                    else if (m_OutPos <= lastMatchStart)
                    {
                        m_Control >>= 1;
                        m_Out[m_OutPos++] = m_In[m_InPos++];
                        HashUpTo(m_OutPos - 3);
                    }
                    else
                    {
                        CopyTail();
                    }
                }
            }

            // Two bytes: the low 4 bits are the length less 2, the high 12 the hash; a length of 0 there means
            // that a third byte holds the length.
            void CopyMatch()
            {
                int code = m_In[m_InPos] | m_In[m_InPos + 1] << 8;
                int length = code & 0xf;
                if (length != 0)
                {
                    length += 2;
                    m_InPos += 2;
                }
                else
                {
                    length = m_In[m_InPos + 2];
                    m_InPos += 3;
                }
                int from = m_LastPosition[(code >> 4) & HashMask];
                int start = m_OutPos;
                if (length < 3 || start + length > m_Out.Length || from >= start)
                    throw new InvalidOperationException("QuickLZ: corrupt data");
                for (int i = 0; i < length; i++)
                {
                    m_Out[start + i] = m_Out[from + i];
                }
                m_OutPos += length;
                // The positions up to the match's first byte are hashed; those inside the match are not.
                HashUpTo(start);
                m_Hashed = m_OutPos - 1;
            }

            // The last bytes are literals whatever the control bits say; the control words among them are skipped.
            void CopyTail()
            {
                while (m_OutPos < m_Out.Length)
                {
                    if (m_Control == 1)
                    {
                        m_InPos += 4;
                        m_Control = 0x80000000;
                    }
                    m_Out[m_OutPos++] = m_In[m_InPos++];
                    m_Control >>= 1;
                }
            }

            void HashUpTo(int position)
            {
                while (m_Hashed < position)
                {
                    m_Hashed++;
                    int v = m_Out[m_Hashed] | m_Out[m_Hashed + 1] << 8 | m_Out[m_Hashed + 2] << 16;
                    m_LastPosition[((v >> 12) ^ v) & HashMask] = m_Hashed;
                }
            }
        }
    }
}
