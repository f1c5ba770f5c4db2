/*
 * Returns an X509CertificateEntry array's length as nuint. A null array throws, and since lengths
 * are never negative, the conversion never wraps.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class CertificateEntryArrayLength
    {
        internal static nuint GetLength(
            Org.BouncyCastle.Pkcs.X509CertificateEntry[] entries
        )
        {
            return (nuint)entries.Length;
        }
    }
}
