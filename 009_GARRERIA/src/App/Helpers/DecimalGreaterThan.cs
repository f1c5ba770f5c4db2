/*
 * Reports whether the first decimal is strictly greater; equal values give false.
 */
namespace App.Helpers
{
    internal sealed class DecimalGreaterThan
    {
        internal static bool IsGreater(decimal first, decimal a)
        {
            return first > a;
        }
    }
}
