/*
 * GRID = 0 and TREE = 1, so an unset ListType equals GRID.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public enum ListType
    {
        GRID = 0,
        TREE = 1,
    }
}
