/*
 * Header-control notification: NMHDR comes first, followed by the item index, the mouse button and
 * a pointer to an HDITEM.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public struct NMHEADER
    {
        public NMHDR hdr;
        public int iItem;
        public int iButton;
        public System.IntPtr pitem;
    }
}
