using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class GroupBoxCast2
    {
        /// <summary>
        /// Returns null, rather than throwing, when the value is not a GARRERIAGroupBox.
        /// </summary>
        internal static GARRERIA.Base.Controls.GARRERIAGroupBox AsGroupBox(
            object value
        )
        {
            return value as GARRERIA.Base.Controls.GARRERIAGroupBox;
        }
    }
}
