/*
 * Contract that exposes one read-write HelpText string.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public interface IHelpField
    {
        string HelpText { get; set; }
    }
}
