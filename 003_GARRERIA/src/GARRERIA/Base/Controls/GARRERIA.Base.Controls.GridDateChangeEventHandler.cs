/*
 * Delegate type for handlers that receive the sender and a GridDateChangeEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void GridDateChangeEventHandler(object sender, GridDateChangeEventArgs e);
}
