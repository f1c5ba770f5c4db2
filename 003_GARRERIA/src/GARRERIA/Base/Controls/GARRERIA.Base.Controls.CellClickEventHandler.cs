/*
 * Delegate type for handlers that receive the sender and a CellClickEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
}
