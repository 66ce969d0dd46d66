using System.Text;

/// <summary>
/// CRC-64/ECMA-182 (polynomial 0x42F0E1EBA9EA3693, not reflected, initial value and final xor 0)
/// of a string's UTF-8 bytes. GetCRC64I ignores case: it hashes the lowercase string.
/// </summary>
public static class CRC64
{
    const ulong Polynomial = 0x42F0E1EBA9EA3693UL;

    static readonly ulong[] s_table = CreateTable();

    static ulong[] CreateTable()
    {
        ulong[] table = new ulong[256];
        for (int i = 0; i < 256; i++)
        {
            ulong crc = (ulong)i << 56;
            for (int bit = 0; bit < 8; bit++)
            {
                crc = (crc & 0x8000000000000000UL) != 0 ? (crc << 1) ^ Polynomial : crc << 1;
            }
            table[i] = crc;
        }
        return table;
    }

    public static ulong GetCRC64(string s)
    {
        ulong crc = 0;
        foreach (byte b in Encoding.UTF8.GetBytes(s))
        {
            crc = s_table[(byte)(crc >> 56) ^ b] ^ (crc << 8);
        }
        return crc;
    }

    public static ulong GetCRC64I(string s)
    {
        return GetCRC64(s.ToLowerInvariant());
    }
}
