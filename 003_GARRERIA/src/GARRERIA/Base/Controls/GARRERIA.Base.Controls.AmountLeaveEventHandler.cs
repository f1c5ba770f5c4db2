/*
 * Delegate type for amount-leave handlers, taking the sender and plain EventArgs.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void AmountLeaveEventHandler(object sender, System.EventArgs e);
}
