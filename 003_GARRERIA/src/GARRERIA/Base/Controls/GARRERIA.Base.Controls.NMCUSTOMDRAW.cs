/*
 * Custom-draw notification data: the NMHDR header comes first, followed by the draw stage, device
 * context, rectangle, item spec and item state.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public struct NMCUSTOMDRAW
    {
        public NMHDR hdr;
        public int dwDrawStage;
        public System.IntPtr hdc;
        public RECT rc;
        public int dwItemSpec;
        public int uItemState;
        public System.IntPtr lItemlParam;
    }
}
