/*
 * Delegate type for handlers that receive the sender and a TreeListComboChangeEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void TreeListComboChangeEventHandler(
        object sender,
        TreeListComboChangeEventArgs e
    );
}
