namespace PelnoLor.Net
{
    /// <summary>
    /// The packet cipher of both directions: each byte is XORed with a key byte chosen by the packet's
    /// counter (1 for the first packet each way) and the byte's place in the packet, the body counting on
    /// from the end of its header. Applying it twice gives the bytes back, so encrypt and decrypt are one
    /// operation. The header's leading size field (the bytes before offset) stays plain.
    /// </summary>
    public static class Encryption
    {
        const uint Seed = 0x9E3779B9;

        static byte[] s_key;

        /// <summary>
        /// Builds the 256-byte key table (xorshift32 from a fixed seed).
        /// </summary>
        public static void Init()
        {
            byte[] key = new byte[256];
            uint x = Seed;
            for (int i = 0; i < key.Length; i++)
            {
                x ^= x << 13;
                x ^= x >> 17;
                x ^= x << 5;
                key[i] = (byte)(x >> 24);
            }
            s_key = key;
        }

        public static void encrypt(byte[] buff, uint counter, int offset)
        {
            Apply(buff, offset, buff.Length - offset, counter, offset);
        }

        public static void decrypt(byte[] buff, int length, uint counter, int offset)
        {
            Apply(buff, offset, length - offset, counter, offset);
        }

        public static void encryptBody(byte[] buff, int headSize, int length, uint counter)
        {
            Apply(buff, 0, length, counter, headSize);
        }

        public static void decryptBody(byte[] buff, int headSize, int length, uint counter)
        {
            Apply(buff, 0, length, counter, headSize);
        }

        static void Apply(byte[] buff, int start, int count, uint counter, int position)
        {
            byte[] key = s_key;
            uint shift = counter * 131;
            for (int i = 0; i < count; i++)
            {
                buff[start + i] ^= key[(position + i + shift) & 0xff];
            }
        }
    }
}
