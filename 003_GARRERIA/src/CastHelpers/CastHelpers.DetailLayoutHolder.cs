/*
 * Keeps one static FrmDataEditDetail_Layout shared process-wide, which is null until assigned.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class DetailLayoutHolder
    {
        internal static GARRERIA.Base.Forms.FrmDataEditDetail_Layout Layout;
    }
}
