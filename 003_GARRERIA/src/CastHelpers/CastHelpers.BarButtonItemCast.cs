/*
 * Casts an object to BarButtonItem directly. A null value passes through, and any other type
 * throws InvalidCastException instead of returning null.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class BarButtonItemCast
    {
        internal static DevExpress.XtraBars.BarButtonItem ToBarButtonItem(
            object value
        )
        {
            return (DevExpress.XtraBars.BarButtonItem)value;
        }
    }
}
