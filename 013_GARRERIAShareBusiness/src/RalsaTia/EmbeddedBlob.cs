namespace RalsaTia
{
    /// <summary>
    /// Reads numbers from a packed payload that is not in the source tree (see
    /// App.Input.PackedStringTable): it holds no payload, so a number reads as zero.
    /// </summary>
    internal static class EmbeddedBlob
    {
        internal static int ReadInt32(int index)
        {
            return 0;
        }
    }
}
