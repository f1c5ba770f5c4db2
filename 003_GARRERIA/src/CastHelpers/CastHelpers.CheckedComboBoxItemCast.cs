/*
 * Converts an object to RepositoryItemCheckedComboBoxEdit with "as". The caller gets null for null
 * input, or for any value that is neither that type nor a subclass of it.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class CheckedComboBoxItemCast
    {
        internal static DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit AsCheckedComboBoxItem(
            object value
        )
        {
            return value as DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit;
        }
    }
}
