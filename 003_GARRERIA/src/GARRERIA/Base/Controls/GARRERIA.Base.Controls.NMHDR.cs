/*
 * Common notification header: the sending window handle, the control id and the notification code.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public struct NMHDR
    {
        public System.IntPtr hwndFrom;
        public int idFrom;
        public int code;
    }
}
