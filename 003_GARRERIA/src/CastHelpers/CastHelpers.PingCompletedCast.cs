/*
 * Casts an object to PingCompletedEventHandler. Null passes as null, and a delegate of any other
 * delegate type throws InvalidCastException, whatever its signature.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class PingCompletedCast
    {
        internal static GARRERIA.Base.OOService.PingCompletedEventHandler ToPingCompletedHandler(
            object value
        )
        {
            return (GARRERIA.Base.OOService.PingCompletedEventHandler)value;
        }
    }
}
