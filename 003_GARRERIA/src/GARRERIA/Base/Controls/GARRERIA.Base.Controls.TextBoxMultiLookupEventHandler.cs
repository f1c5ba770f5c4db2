/*
 * Delegate type for handlers that receive the sender and a TextBoxMultiLookupEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void TextBoxMultiLookupEventHandler(
        object sender,
        TextBoxMultiLookupEventArgs e
    );
}
