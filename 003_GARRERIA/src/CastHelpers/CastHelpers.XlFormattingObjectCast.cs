/*
 * Converts an object to XlFormattingObject with "as". Callers receive null for null input or for
 * any value of an unrelated type.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class XlFormattingObjectCast
    {
        internal static DevExpress.Export.XlFormattingObject AsXlFormattingObject(
            object value
        )
        {
            return value as DevExpress.Export.XlFormattingObject;
        }
    }
}
