/*
 * Delegate type for handlers that receive the sender and a ButtonClickEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);
}
