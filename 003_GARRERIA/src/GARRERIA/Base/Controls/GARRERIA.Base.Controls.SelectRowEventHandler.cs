/*
 * Delegate type for handlers that receive the sender and a SelectRowEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void SelectRowEventHandler(object sender, SelectRowEventArgs e);
}
