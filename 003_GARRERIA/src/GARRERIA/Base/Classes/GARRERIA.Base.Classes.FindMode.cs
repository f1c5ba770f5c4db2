/*
 * Two modes: FIND = 0, which is the default value, and LIST = 1.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Classes
{
    public enum FindMode
    {
        FIND,
        LIST,
    }
}
