/*
 * Header-control messages given as offsets from HDM_FIRST = 0x1200, the same 4608 as
 * BaseCodes.HDM_FIRST. The A and W suffixes mark the ANSI and Unicode forms.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public enum W32_HDM
    {
        HDM_FIRST = 0x1200,
        HDM_GETITEMCOUNT = (HDM_FIRST + 0),
        HDM_INSERTITEMA = (HDM_FIRST + 1),
        HDM_DELETEITEM = (HDM_FIRST + 2),
        /// <summary>
        /// For example, HDM_GETITEMA = 0x1200 + 3 = 0x1203.
        /// </summary>
        HDM_GETITEMA = (HDM_FIRST + 3),
        HDM_SETITEMA = (HDM_FIRST + 4),
        HDM_LAYOUT = (HDM_FIRST + 5),
        HDM_HITTEST = (HDM_FIRST + 6),
        HDM_GETITEMRECT = (HDM_FIRST + 7),
        HDM_SETIMAGELIST = (HDM_FIRST + 8),
        HDM_GETIMAGELIST = (HDM_FIRST + 9),
        HDM_INSERTITEMW = (HDM_FIRST + 10),
        /// <summary>
        /// The Unicode form sits higher: HDM_GETITEMW = 0x1200 + 11 = 0x120B. No member takes
        /// offset 13 or 14.
        /// </summary>
        HDM_GETITEMW = (HDM_FIRST + 11),
        HDM_SETITEMW = (HDM_FIRST + 12),
        HDM_ORDERTOINDEX = (HDM_FIRST + 15),
        HDM_CREATEDRAGIMAGE = (HDM_FIRST + 16),
        HDM_GETORDERARRAY = (HDM_FIRST + 17),
        HDM_SETORDERARRAY = (HDM_FIRST + 18),
        HDM_SETHOTDIVIDER = (HDM_FIRST + 19),
        HDM_SETBITMAPMARGIN = (HDM_FIRST + 20),
        HDM_GETBITMAPMARGIN = (HDM_FIRST + 21),
        HDM_SETFILTERCHANGETIMEOUT = (HDM_FIRST + 22),
        HDM_EDITFILTER = (HDM_FIRST + 23),
        HDM_CLEARFILTER = (HDM_FIRST + 24),
    }
}
