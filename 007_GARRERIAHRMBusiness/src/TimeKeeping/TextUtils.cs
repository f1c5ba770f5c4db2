// Text comparison that the time-keeping classes call as TextUtils.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static class TextUtils
    {
        public static bool Compare(string a, string b) { return string.Equals(a, b); }
    }
}
