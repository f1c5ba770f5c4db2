/*
 * Delegate type for id-leave handlers, taking the sender and plain EventArgs.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public delegate void IdLeaveEventHandler(object sender, System.EventArgs e);
}
