/*
 * Returns a DirectoryInfo array's length as nuint; a null array throws.
 */
namespace App.Helpers
{
    internal sealed class DirectoryInfoArrayLengthReader
    {
        internal static nuint GetLength(System.IO.DirectoryInfo[] values)
        {
            return (nuint)values.Length;
        }
    }
}
