/*
 * Four layouts are numbered from 1, so default(ComboComType), which is 0, matches none of them.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public enum ComboComType
    {
        NameID = 1,
        IDName = 2,
        NameOnly = 3,
        IDOnly = 4,
    }
}
