/*
 * Casts an object to XRTable directly. Null passes through, and a mismatched type throws
 * InvalidCastException.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class XRTableCast
    {
        internal static DevExpress.XtraReports.UI.XRTable ToXRTable(
            object value
        )
        {
            return (DevExpress.XtraReports.UI.XRTable)value;
        }
    }
}
