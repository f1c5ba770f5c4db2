/*
 * Converts an object to PropertyGridService with "as". Callers get null for null input or for any
 * value that is neither that type nor a subclass of it.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class PropertyGridServiceCast
    {
        internal static DevExpress.XtraReports.UserDesigner.Native.PropertyGridService AsPropertyGridService(
            object value
        )
        {
            return value as DevExpress.XtraReports.UserDesigner.Native.PropertyGridService;
        }
    }
}
