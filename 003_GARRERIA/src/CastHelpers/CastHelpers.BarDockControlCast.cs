/*
 * Converts an object to BarDockControl with "as", so a null or mismatched value yields null rather
 * than an exception.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class BarDockControlCast
    {
        internal static DevExpress.XtraBars.BarDockControl AsBarDockControl(
            object value
        )
        {
            return value as DevExpress.XtraBars.BarDockControl;
        }
    }
}
