/*
 * Divides two decimals, throwing DivideByZeroException when the divisor is zero.
 */
namespace App.Helpers
{
    internal sealed class DecimalDivider
    {
        internal static decimal Divide(
          decimal first,
          decimal a)
        {
            return first / a;
        }
    }
}
