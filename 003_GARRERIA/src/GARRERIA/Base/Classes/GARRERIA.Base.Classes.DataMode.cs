/*
 * Seven modes are numbered implicitly from NEW = 0 through DELETE = 6, so an unset DataMode equals
 * NEW.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Classes
{
    public enum DataMode
    {
        NEW,
        EDIT,
        READ,
        NONE,
        AUTO,
        FACHANGED,
        DELETE,
    }
}
