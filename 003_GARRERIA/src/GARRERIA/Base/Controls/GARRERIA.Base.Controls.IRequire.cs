/*
 * Contract that exposes one read-write Require flag.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public interface IRequire
    {
        bool Require { get; set; }
    }
}
