// Text helpers that the time-keeping classes call as StringHelpers.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static class StringHelpers
    {
        public static string Format(string format, params object[] args) { return string.Format(format, args); }

        public static string JoinString(params string[] values) { return string.Concat(values); }
    }
}
