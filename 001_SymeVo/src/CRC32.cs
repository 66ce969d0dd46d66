/// <summary>
/// CRC-32 (IEEE 802.3: reflected polynomial 0xEDB88320, initial value and final xor 0xFFFFFFFF) of two
/// buffers taken as one: a packet's header, then its body.
/// </summary>
public static class CRC32
{
    static readonly uint[] s_table = CreateTable();

    static uint[] CreateTable()
    {
        uint[] table = new uint[256];
        for (uint i = 0; i < 256; i++)
        {
            uint crc = i;
            for (int bit = 0; bit < 8; bit++)
            {
                crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            table[i] = crc;
        }
        return table;
    }

    public static uint GetCRC32(byte[] head, byte[] body)
    {
        uint crc = 0xFFFFFFFFu;
        crc = Update(crc, head);
        crc = Update(crc, body);
        return crc ^ 0xFFFFFFFFu;
    }

    static uint Update(uint crc, byte[] data)
    {
        for (int i = 0; i < data.Length; i++)
        {
            crc = s_table[(crc ^ data[i]) & 0xff] ^ (crc >> 8);
        }
        return crc;
    }
}
