/*
 * Casts an object to a byte array, throwing InvalidCastException for any other type.
 */
namespace App.Helpers
{
    internal sealed class ByteArrayConverter
    {
        internal static byte[] ToBytes(object value)
        {
            return (byte[])value;
        }
    }
}
