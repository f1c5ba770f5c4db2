/*
 * Delegate type for handlers that receive the sender and a GridCheckBoxChangeEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void CheckBoxChangedEventHandler(object sender, GridCheckBoxChangeEventArgs e);
}
