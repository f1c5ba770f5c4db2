/*
 * Header hit-test record: the point x, y goes in, and the flags and hit item index come out.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public struct HDHITTESTINFO
    {
        public int x;
        public int y;
        public uint flags;
        public int iItem;
    }
}
