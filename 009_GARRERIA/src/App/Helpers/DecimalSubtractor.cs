/*
 * Subtracts the second decimal from the first, throwing OverflowException when out of range.
 */
namespace App.Helpers
{
    internal sealed class DecimalSubtractor
    {
        internal static decimal Subtract(
          decimal first,
          decimal a)
        {
            return first - a;
        }
    }
}
