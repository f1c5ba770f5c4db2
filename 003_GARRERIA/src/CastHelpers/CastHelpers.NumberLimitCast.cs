/*
 * Casts an object to NumberLimit directly, so a value of another type throws InvalidCastException
 * instead of yielding null.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class NumberLimitCast
    {
        internal static GARRERIA.Base.Controls.NumberLimit ToNumberLimit(
            object value
        )
        {
            return (GARRERIA.Base.Controls.NumberLimit)value;
        }
    }
}
