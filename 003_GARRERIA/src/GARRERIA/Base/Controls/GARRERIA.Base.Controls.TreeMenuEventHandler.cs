/*
 * Delegate type for handlers that receive the sender and a TreeMenuEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void TreeMenuEventHandler(object sender, TreeMenuEventArgs e);
}
