/*
 * Delegate type for handlers that receive the sender and a TextBoxLookupEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void TextBoxLookupEventHandler(object sender, TextBoxLookupEventArgs e);
}
