/*
 * Delegate type for handlers that receive the sender and a SelectNodeEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void SelectNodeEventHandler(object sender, SelectNodeEventArgs e);
}
