using App.Helpers;

namespace GARRERIA.IIBusiness.PR
{
    /// <summary>
    /// Comparisons of amounts the salary calculation uses.
    /// </summary>
    internal static class GCONST
    {
        internal static bool More(decimal first, decimal second)
        {
            return DecimalGreaterThan.IsGreater(first, second);
        }

        internal static bool Less(decimal first, decimal second)
        {
            return DecimalGreaterThan.IsGreater(second, first);
        }

        internal static bool Equal(decimal first, decimal second)
        {
            return first == second;
        }

        internal static bool NotEqual(decimal first, decimal second)
        {
            return first != second;
        }
    }
}
