/*
 * Allocates a RepositoryItem array whose slots all start null. A length of 0 gives an empty array,
 * and a negative length throws OverflowException.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class RepositoryItemArrayFactory
    {
        internal static DevExpress.XtraEditors.Repository.RepositoryItem[] CreateArray(
            int length
        )
        {
            return new DevExpress.XtraEditors.Repository.RepositoryItem[
                length
            ];
        }
    }
}
