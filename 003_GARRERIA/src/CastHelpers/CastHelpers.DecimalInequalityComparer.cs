/*
 * Tests decimals for inequality by value, not by scale: 2.50m != 2.5m is false, while 2.50m !=
 * 2.51m is true.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class DecimalInequalityComparer
    {
        internal static bool IsNotEqual(
            decimal left,
            decimal right
        )
        {
            return left != right;
        }
    }
}
