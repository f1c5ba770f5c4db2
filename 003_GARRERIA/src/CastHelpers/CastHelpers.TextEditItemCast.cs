/*
 * Converts an object to RepositoryItemTextEdit with "as". A null value, or any value that is
 * neither that type nor a subclass, yields null.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class TextEditItemCast
    {
        internal static DevExpress.XtraEditors.Repository.RepositoryItemTextEdit AsTextEditItem(
            object value
        )
        {
            return value as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;
        }
    }
}
