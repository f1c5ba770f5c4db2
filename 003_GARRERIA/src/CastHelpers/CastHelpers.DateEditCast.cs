/*
 * Converts an object to DateEdit with "as"; a null or mismatched value yields null.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class DateEditCast
    {
        internal static DevExpress.XtraEditors.DateEdit AsDateEdit(
            object value
        )
        {
            return value as DevExpress.XtraEditors.DateEdit;
        }
    }
}
