using System;

/// <summary>
/// The smallest QuickLZ 1.5 compressor: one stored block (what QuickLZ writes for data it can't shrink), which
/// QuickLZ.decompress reads back. Header: flags 0x46 (QuickLZ 1.5, level 1, 9-byte header, not compressed), then
/// the block's size and the data's size, 32-bit little-endian.
/// </summary>
public static class QuickLZStore
{
    public static byte[] Compress(byte[] data)
    {
        byte[] block = new byte[9 + data.Length];
        block[0] = 0x46;
        BitConverter.GetBytes(block.Length).CopyTo(block, 1);
        BitConverter.GetBytes(data.Length).CopyTo(block, 5);
        data.CopyTo(block, 9);
        return block;
    }
}
