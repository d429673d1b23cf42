/// <summary>
/// XOR of data with a key repeated; StringDecoder's strings resource uses no key.
/// </summary>
internal static class ByteTransform
{
    internal static byte[] pu(byte[] key, byte[] data)
    {
        if (key == null || key.Length == 0)
        {
            return data;
        }
        for (int i = 0; i < data.Length; i++)
        {
            data[i] ^= key[i % key.Length];
        }
        return data;
    }
}
