/*
 * Returns a FileInfo array's length as nuint. A null array throws, and an empty array gives 0.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class FileInfoArrayLength
    {
        internal static nuint GetLength(
            System.IO.FileInfo[] files
        )
        {
            return (nuint)files.Length;
        }
    }
}
