/*
 * Delegate type for handlers that receive the sender and a ColumnInfoEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void ValidateColumnEventHandler(object sender, ColumnInfoEventArgs e);
}
