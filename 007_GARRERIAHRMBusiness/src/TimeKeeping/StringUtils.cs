// Text helpers that the time-keeping classes call as StringUtils.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class StringUtils
    {
        public static string Concat(params string[] values) { return string.Concat(values); }

        /// <summary>As Concat of texts, for lists that mix texts with single characters.</summary>
        public static string Concat(params object[] values) { return string.Concat(values); }

        public static string SqlConcat(params string[] values) { return string.Concat(values); }

        /// <summary>The name followed by the number, as a numbered parameter name.</summary>
        public static string ConcatString(string name, int number) { return name + number; }

        public static new bool Equals(object a, object b) { return string.Equals(a as string, b as string); }

        public static string Format(string format, params object[] args) { return string.Format(format, args); }
    }
}
