/*
 * Tests whether left < right on decimals, ignoring scale, so 1.0m < 1.00m is false.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class DecimalComparer4
    {
        internal static bool IsLessThan(
            decimal left,
            decimal right
        )
        {
            return left < right;
        }
    }
}
