/*
 * Casts an object to GetReportsCompletedEventHandler. Null passes as null, while a delegate of any
 * other type throws InvalidCastException even if its signature matches.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class GetReportsCompletedCast
    {
        internal static GARRERIA.Base.PFSService.GetReportsCompletedEventHandler ToGetReportsCompletedHandler(
            object value
        )
        {
            return (GARRERIA.Base.PFSService.GetReportsCompletedEventHandler)value;
        }
    }
}
