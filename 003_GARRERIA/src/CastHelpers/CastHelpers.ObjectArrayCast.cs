/*
 * Casts to object[]. Through array covariance a string[] also passes, and null stays null.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class ObjectArrayCast
    {
        internal static object[] ToObjectArray(
            object value
        )
        {
            return (object[])value;
        }
    }
}
