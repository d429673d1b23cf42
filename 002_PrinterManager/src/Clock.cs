/// <summary>
/// The seed that StringDecoder mixes into the key of the strings resource.
/// </summary>
internal static class Clock
{
    internal static long ps()
    {
        return -1891962872L;
    }
}
