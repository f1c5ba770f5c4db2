/*
 * Converts an object to GARRERIAComboCom with "as", so a null or mismatched value yields null
 * instead of throwing.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class ComboComCast
    {
        internal static GARRERIA.Base.Controls.GARRERIAComboCom AsComboCom(
            object value
        )
        {
            return value as GARRERIA.Base.Controls.GARRERIAComboCom;
        }
    }
}
