/*
 * Delegate type for percent-leave handlers, taking the sender and plain EventArgs.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void PercentLeaveEventHandler(object sender, System.EventArgs e);
}
