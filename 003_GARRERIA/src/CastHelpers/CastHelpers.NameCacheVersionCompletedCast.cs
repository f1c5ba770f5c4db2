/*
 * Casts an object to GetNameCacheVersionCompletedEventHandler. Null passes as null, but a delegate
 * of another delegate type throws InvalidCastException even when its parameters match.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class NameCacheVersionCompletedCast
    {
        internal static GARRERIA.Base.OOService.GetNameCacheVersionCompletedEventHandler ToNameCacheVersionCompletedHandler(
            object value
        )
        {
            return (GARRERIA.Base.OOService.GetNameCacheVersionCompletedEventHandler)value;
        }
    }
}
