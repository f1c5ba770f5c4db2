/*
 * Delegate type for handlers that receive the sender and a GridComboChangeEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void GridComboChangeEventHandler(object sender, GridComboChangeEventArgs e);
}
