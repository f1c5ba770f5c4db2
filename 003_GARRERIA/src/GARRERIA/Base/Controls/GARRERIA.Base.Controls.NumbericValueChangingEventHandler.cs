/*
 * Delegate type for handlers that receive the sender and a GridNumbericValueChangingEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void NumbericValueChangingEventHandler(
        object sender,
        GridNumbericValueChangingEventArgs e
    );
}
