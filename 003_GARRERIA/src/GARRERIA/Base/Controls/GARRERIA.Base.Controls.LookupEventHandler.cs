/*
 * Delegate type for lookup handlers, taking the sender and plain EventArgs.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void LookupEventHandler(object sender, System.EventArgs e);
}
