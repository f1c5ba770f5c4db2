/*
 * Converts an object to GridControl with "as", so a null or mismatched value yields null instead
 * of an exception.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class GridControlCast
    {
        internal static DevExpress.XtraGrid.GridControl AsGridControl(
            object value
        )
        {
            return value as DevExpress.XtraGrid.GridControl;
        }
    }
}
