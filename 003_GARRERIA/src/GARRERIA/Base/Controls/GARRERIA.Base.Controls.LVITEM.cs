/*
 * List-view item record matching the Win32 LVITEM. Its mask holds W32_LVIF bits that name which
 * fields are set, and the fields keep sequential layout order.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public struct LVITEM
    {
        public W32_LVIF mask;
        public int iItem;
        public int iSubItem;
        public uint state;
        public uint stateMask;
        public string pszText;
        public int cchTextMax;
        public int iImage;
        public int lParam;
        public int iIndent;
    }
}
