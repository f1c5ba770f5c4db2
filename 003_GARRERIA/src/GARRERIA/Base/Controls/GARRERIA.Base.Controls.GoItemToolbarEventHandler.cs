/*
 * Delegate type for handlers that receive the sender and a GoItemToolbarEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void GoItemToolbarEventHandler(object sender, GoItemToolbarEventArgs e);
}
