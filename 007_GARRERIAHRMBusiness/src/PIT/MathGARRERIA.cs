// Decimal arithmetic that the income-tax classes call as MathGARRERIA.X.
using System;

namespace GARRERIA.HRMBusiness.PIT
{
    internal static class MathGARRERIA
    {
        // A decimal cannot be null: the value stays as it is.
        public static void NullToValue(ref decimal value) { }
        public static bool IsEqual(decimal a, decimal b) { return a == b; }
        public static decimal Add(decimal a, decimal b) { return a + b; }
        public static decimal Subtraction(decimal a, decimal b) { return a - b; }
        public static decimal Multiplication(decimal a, decimal b) { return a * b; }
        public static decimal Division(decimal a, decimal b) { return a / b; }
        public static decimal ToDecimal(object value) { return Convert.ToDecimal(value); }
    }
}
