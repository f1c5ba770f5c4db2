/*
 * Delegate type for handlers that receive the sender and a KeyboardEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void KeyboardDelegate(object sender, KeyboardEventArgs e);
}
