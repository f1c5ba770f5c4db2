/*
 * Returns a string array's length as nuint; a null array throws.
 */
namespace App.Helpers
{
    internal sealed class StringArrayLengthReader
    {
        internal static nuint GetLength(string[] values)
        {
            return (nuint)values.Length;
        }
    }
}
