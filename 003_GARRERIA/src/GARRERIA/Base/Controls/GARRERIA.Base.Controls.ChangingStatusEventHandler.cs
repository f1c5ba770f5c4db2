/*
 * Delegate type for handlers that receive the sender and a StatusCancelEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void ChangingStatusEventHandler(object sender, StatusCancelEventArgs e);
}
