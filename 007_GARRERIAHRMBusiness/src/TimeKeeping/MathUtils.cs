// Decimal arithmetic and comparisons that the time-keeping classes call as MathUtils.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static class MathUtils
    {
        public static decimal Add(decimal a, decimal b) { return a + b; }
        public static decimal Sub(decimal a, decimal b) { return a - b; }
        public static void Set0(ref decimal value) { value = decimal.Zero; }
        public static bool LessThan(decimal a, decimal b) { return a < b; }
        public static bool LessThanOrEqual(decimal a, decimal b) { return a <= b; }
        public static bool GreaterThan(decimal a, decimal b) { return a > b; }
        public static bool GreaterThanOrEqual(decimal a, decimal b) { return a >= b; }
    }
}
