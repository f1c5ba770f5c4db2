/*
 * Delegate type for handlers that receive the sender and a ComboBoxClickEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void ComboBoxClickEventHandler(object sender, ComboBoxClickEventArgs e);
}
