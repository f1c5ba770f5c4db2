/*
 * Delegate type for handlers that receive the sender and an ItemClickEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
