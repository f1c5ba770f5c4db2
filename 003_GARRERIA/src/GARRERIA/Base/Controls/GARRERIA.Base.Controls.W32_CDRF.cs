/*
 * Custom-draw return flags: DODEFAULT is 0, and the others are bits that can be ORed together.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public enum W32_CDRF
    {
        CDRF_DODEFAULT = 0x00000000,
        CDRF_NEWFONT = 0x00000002,
        CDRF_SKIPDEFAULT = 0x00000004,
        CDRF_NOTIFYPOSTPAINT = 0x00000010,
        CDRF_NOTIFYITEMDRAW = 0x00000020,
        /// <summary>
        /// This shares 0x20 with CDRF_NOTIFYITEMDRAW, so converting 0x20 back to a name may show
        /// either one.
        /// </summary>
        CDRF_NOTIFYSUBITEMDRAW = 0x00000020,
        CDRF_NOTIFYPOSTERASE = 0x00000040,
    }
}
