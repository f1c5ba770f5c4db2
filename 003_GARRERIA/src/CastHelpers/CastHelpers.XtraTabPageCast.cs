/*
 * Converts an object to XtraTabPage with "as", so a null or mismatched value yields null instead
 * of throwing.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class XtraTabPageCast
    {
        internal static DevExpress.XtraTab.XtraTabPage AsXtraTabPage(
            object value
        )
        {
            return value as DevExpress.XtraTab.XtraTabPage;
        }
    }
}
