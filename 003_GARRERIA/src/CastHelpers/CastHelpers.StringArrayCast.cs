/*
 * Casts to string[] directly. Null stays null, but an object[] that holds only strings still
 * throws.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class StringArrayCast
    {
        internal static string[] ToStringArray(
            object value
        )
        {
            return (string[])value;
        }
    }
}
