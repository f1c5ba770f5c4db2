/*
 * Keeps one static GARRERIATreeNode shared process-wide, which is null until assigned.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class TreeNodeHolder2
    {
        internal static GARRERIA.Base.Controls.GARRERIATreeNode RootNode;
    }
}
