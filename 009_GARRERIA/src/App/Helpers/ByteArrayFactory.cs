/*
 * Allocates a zero-filled byte array of the given size; negative sizes throw.
 */
namespace App.Helpers
{
    internal sealed class ByteArrayFactory
    {
        internal static byte[] CreateBytes(int size)
        {
            return new byte[size];
        }
    }
}
