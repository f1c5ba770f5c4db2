/*
 * Casts an object to PgpSecretKeyRing directly. Null passes through, and any other type throws
 * InvalidCastException rather than returning null.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class PgpSecretKeyRingCast
    {
        internal static Org.BouncyCastle.Bcpg.OpenPgp.PgpSecretKeyRing ToPgpSecretKeyRing(
            object value
        )
        {
            return (Org.BouncyCastle.Bcpg.OpenPgp.PgpSecretKeyRing)value;
        }
    }
}
