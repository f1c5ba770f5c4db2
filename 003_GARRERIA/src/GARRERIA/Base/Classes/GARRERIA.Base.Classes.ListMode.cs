/*
 * Two modes: LIST = 0, which is the default value, and SELECT = 1.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Classes
{
    public enum ListMode
    {
        LIST,
        SELECT,
    }
}
