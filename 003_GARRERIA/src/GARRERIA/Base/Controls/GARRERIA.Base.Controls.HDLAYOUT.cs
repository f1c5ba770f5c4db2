/*
 * Pointers to a bounding RECT and to a window-position record, as used with HDM_LAYOUT.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public struct HDLAYOUT
    {
        public System.IntPtr prc;
        public System.IntPtr pwpos;
    }
}
