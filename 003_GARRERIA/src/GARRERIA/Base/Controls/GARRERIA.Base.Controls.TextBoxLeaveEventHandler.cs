/*
 * Delegate type for handlers that receive the sender and a TextBoxLeaveEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void TextBoxLeaveEventHandler(object sender, TextBoxLeaveEventArgs e);
}
