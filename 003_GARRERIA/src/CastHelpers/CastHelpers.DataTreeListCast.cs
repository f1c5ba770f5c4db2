/*
 * Casts an object to FrmDataTreeList directly. Null passes through, and any unrelated type throws
 * InvalidCastException rather than yielding null.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class DataTreeListCast
    {
        internal static GARRERIA.Base.Forms.FrmDataTreeList ToDataTreeList(
            object value
        )
        {
            return (GARRERIA.Base.Forms.FrmDataTreeList)value;
        }
    }
}
