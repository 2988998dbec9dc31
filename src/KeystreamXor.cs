/// <summary>
/// Rewrites data in place and returns the same array, XORing each byte with key[1], the previous
/// input byte plus 3, and a keystream byte; key needs at least three bytes.
/// </summary>
internal static class KeystreamXor
{
    public static byte[] Apply(byte[] key, byte[] data)
    {
        byte mix = key[1];
        int length = data.Length;
        byte previous = (byte)(length + 11 ^ mix + 7);
        uint state = (key[0] | (uint)key[2] << 8) + ((uint)previous << 3);
        ushort word = 0;
        for (int i = 0; i < length; i++)
        {
            if ((i & 1) == 0)
            {
                state = state * 214013u + 2531011u;
                // Each generator step supplies 16 bits: the low byte for even i, the high byte for
                // the next odd i.
                word = (ushort)(state >> 16);
            }
            byte keyByte = (byte)word;
            word >>= 8;
            byte current = data[i];
            data[i] = (byte)(current ^ mix ^ previous + 3 ^ keyByte);
            previous = current;
        }
        return data;
    }
}
