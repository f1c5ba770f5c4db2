/*
 * Delegate type for handlers that receive the sender and a ComboChangedEventArgs.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void ComboChangedEventHandler(object sender, ComboChangedEventArgs e);
}
