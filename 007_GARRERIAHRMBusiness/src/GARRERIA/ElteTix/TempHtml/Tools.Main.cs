// Rpt_Email_Rqfb_Payroll_Time.cs calls its text tests and replacements as GARRERIA.Tools.Main.X.
namespace GARRERIA.Tools
{
    internal static class Main
    {
        public static bool IsNullOrEmpty(string text) { return string.IsNullOrEmpty(text); }

        public static string Replace(string text, string oldValue, string newValue) { return text.Replace(oldValue, newValue); }
    }
}
