/*
 * Unboxes an object to bool: null throws NullReferenceException, and any other boxed type throws
 * InvalidCastException.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class BoolUnboxer
    {
        internal static bool UnboxBool(
            object value
        )
        {
            return (bool)value;
        }
    }
}
