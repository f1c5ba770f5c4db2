/*
 * Converts an object to PictureEdit with "as", so a null or mismatched value yields null rather
 * than throwing.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class PictureEditCast
    {
        internal static DevExpress.XtraEditors.PictureEdit AsPictureEdit(
            object value
        )
        {
            return value as DevExpress.XtraEditors.PictureEdit;
        }
    }
}
