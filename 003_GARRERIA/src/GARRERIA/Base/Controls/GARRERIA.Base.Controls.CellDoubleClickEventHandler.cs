/*
 * Delegate type for handlers that receive the sender and a CellDoubleClickEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void CellDoubleClickEventHandler(object sender, CellDoubleClickEventArgs e);
}
