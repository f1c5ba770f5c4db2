/*
 * Casts an object to GARRERIAPictureCom directly. Null passes through, and a mismatched type
 * throws InvalidCastException.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class PictureComCast
    {
        internal static GARRERIA.Base.Controls.GARRERIAPictureCom ToPictureCom(
            object value
        )
        {
            return (GARRERIA.Base.Controls.GARRERIAPictureCom)value;
        }
    }
}
