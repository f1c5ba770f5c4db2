/*
 * Text filter value for a header item: the text buffer and its maximum length.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public struct HDTEXTFILTER
    {
        public string pszText;
        public int cchTextMax;
    }
}
