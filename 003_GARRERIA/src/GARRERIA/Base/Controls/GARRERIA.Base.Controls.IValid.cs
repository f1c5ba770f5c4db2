/*
 * Contract with a single IsValid check that returns true or false.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public interface IValid
    {
        bool IsValid();
    }
}
