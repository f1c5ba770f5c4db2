using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    /// <summary>
    /// Header hit-test buffer; field order and sizes must match the native layout.
    /// </summary>
    public struct HDHITTESTINFO
    {
        public long x;
        public long y;
        public uint flags;
        public int iItem;
    }
}
