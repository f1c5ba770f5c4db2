/*
 * Keeps one static Sec_User shared process-wide, which is null until assigned.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class SecUserHolder
    {
        internal static GARRERIA.Base.Security.Sec_User CurrentUser;
    }
}
