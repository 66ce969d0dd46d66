namespace Assets.Scripts.Net
{
    /// <summary>
    /// Reads the big-endian fields of a game-server packet header at a byte offset.
    /// </summary>
    public static class BigEndianUIntHelper
    {
        public static ushort ToShortNormalOffset(byte[] buff, int offset)
        {
            return (ushort)(buff[offset] << 8 | buff[offset + 1]);
        }

        public static int ToInt32NormalOffSet(byte[] buff, int offset)
        {
            return buff[offset] << 24 | buff[offset + 1] << 16 | buff[offset + 2] << 8 | buff[offset + 3];
        }
    }
}
