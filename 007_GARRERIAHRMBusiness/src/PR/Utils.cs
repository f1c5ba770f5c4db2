// Helpers that the payroll classes call as Utils.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Utils
    {
        // The suffix of the insurance-salary columns is not in the tree: it reads as empty.
        public const string LANG_INSURANCE_POSTFIX = "";

        /// <summary>True when value is null or equals the given empty value.</summary>
        public static bool IsNothing(string value, string emptyValue)
        {
            return value == null || value == emptyValue;
        }

        public static string FormatString(string format, params object[] args)
        {
            return string.Format(format, args);
        }

        public static class GARRERIAString
        {
            public static string Append(params string[] values) { return string.Concat(values); }

            public static new bool Equals(object a, object b) { return string.Equals(a as string, b as string); }
        }
    }
}
