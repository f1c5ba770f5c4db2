/*
 * Adds two decimals, throwing OverflowException when the sum exceeds decimal's range.
 */
namespace App.Helpers
{
    internal sealed class DecimalAdder
    {
        internal static decimal Add(
          decimal first,
          decimal a)
        {
            return first + a;
        }
    }
}
