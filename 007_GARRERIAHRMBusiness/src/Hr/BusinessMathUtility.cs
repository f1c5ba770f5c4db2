using System;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>The decimal steps the leave-balance classes count with.</summary>
    internal static class BusinessMathUtility
    {
        public static decimal Plus(decimal a, decimal b) { return a + b; }

        public static decimal Minus(decimal a, decimal b) { return a - b; }

        public static decimal Round(decimal value, int decimals) { return Math.Round(value, decimals); }

        public static bool IsGreater(decimal a, decimal b) { return a > b; }

        public static bool Isless(decimal a, decimal b) { return a < b; }
    }
}
