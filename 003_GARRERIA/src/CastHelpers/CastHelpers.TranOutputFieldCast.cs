/*
 * Converts an object to TranOutputField with "as", so a null or mismatched value yields null
 * rather than throwing InvalidCastException.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class TranOutputFieldCast
    {
        internal static GARRERIA.Base.Systems.TranOutputField AsTranOutputField(
            object value
        )
        {
            return value as GARRERIA.Base.Systems.TranOutputField;
        }
    }
}
