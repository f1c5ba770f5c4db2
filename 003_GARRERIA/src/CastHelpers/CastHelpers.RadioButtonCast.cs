/*
 * Converts an object to GARRERIARadioButton with "as", so a null or mismatched value yields null
 * instead of an exception.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class RadioButtonCast
    {
        internal static GARRERIA.Base.Controls.GARRERIARadioButton AsRadioButton(
            object value
        )
        {
            return value as GARRERIA.Base.Controls.GARRERIARadioButton;
        }
    }
}
