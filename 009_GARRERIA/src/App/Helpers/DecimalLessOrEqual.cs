/*
 * Reports whether the first decimal is less than or equal to the second.
 */
namespace App.Helpers
{
    internal sealed class DecimalLessOrEqual
    {
        internal static bool IsLessOrEqual(decimal first, decimal a)
        {
            return first <= a;
        }
    }
}
