/*
 * Allocates an XtraTabPage array whose slots all start null. A negative length throws
 * OverflowException.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class XtraTabPageArrayFactory
    {
        internal static DevExpress.XtraTab.XtraTabPage[] CreateArray(
            int length
        )
        {
            return new DevExpress.XtraTab.XtraTabPage[length];
        }
    }
}
