// The text steps that Hr_Employee_Appendix_Step.cs calls as GARRERIA.Base.StringManager.X.
namespace GARRERIA.Base
{
    internal static class StringManager
    {
        /// <summary>text with every tag replaced by value.</summary>
        public static string ReplaceString(string tag, string value, string text)
        {
            return text.Replace(tag, value);
        }

        /// <summary>text with the part and its separator appended.</summary>
        public static string AddString(string text, string part, string separator)
        {
            return string.Concat(text, part, separator);
        }
    }
}
