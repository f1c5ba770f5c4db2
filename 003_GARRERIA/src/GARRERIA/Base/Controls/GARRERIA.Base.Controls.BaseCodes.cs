/*
 * Base values of Win32 common-control message ranges and notification ranges, held as plain ints.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public enum BaseCodes
    {
        LVM_FIRST = 4096,
        TV_FIRST = 4352,
        HDM_FIRST = 4608,
        TCM_FIRST = 4864,
        PGM_FIRST = 5120,
        ECM_FIRST = 5376,
        BCM_FIRST = 5632,
        CBM_FIRST = 5888,
        CCM_FIRST = 8192,
        NM_FIRST = 0,
        /// <summary>
        /// Notification bases are negative and codes count down from them; W32_HDN uses the same
        /// HDN_FIRST of -300.
        /// </summary>
        LVN_FIRST = -100,
        HDN_FIRST = -300,
    }
}
