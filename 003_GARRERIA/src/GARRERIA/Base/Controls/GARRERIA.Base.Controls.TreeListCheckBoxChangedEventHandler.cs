/*
 * Delegate type for handlers that receive the sender and a TreeListCheckBoxChangeEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void TreeListCheckBoxChangedEventHandler(
        object sender,
        TreeListCheckBoxChangeEventArgs e
    );
}
