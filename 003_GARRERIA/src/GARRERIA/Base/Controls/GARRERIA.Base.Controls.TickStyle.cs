/*
 * Two styles: Smooth = 0, which is the default, and Normal = 1.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public enum TickStyle
    {
        Smooth,
        Normal,
    }
}
