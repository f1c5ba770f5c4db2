// Text steps TempHtml classes call on strings: IsEmpty (Rpt_Hr_Candidates_Info_New.cs),
// IsNotNullOrEmpty and AddCondition (Rpt_Email_Hr_Plan_OverTime_New_V1.cs), and on a list of query
// pieces: ToText (Rpt_Email_Hr_Request_Err_TimeKeeping.cs), and on a setting value: SafeToInt
// (Rpt_Email_Reset_Password.cs).
namespace GARRERIA.HRMBusiness.TempHtml
{
    internal static class TempHtmlStringExtensions
    {
        internal static bool IsEmpty(this string text)
        {
            return string.IsNullOrEmpty(text);
        }

        internal static bool IsNotNullOrEmpty(this string text)
        {
            return !string.IsNullOrEmpty(text);
        }

        /// <summary>The value as a whole number; no value or a value that is not a number reads as 0.</summary>
        internal static int SafeToInt(this object value)
        {
            int number;
            return value != null && int.TryParse(value.ToString(), out number) ? number : 0;
        }

        /// <summary>The pieces joined as they are.</summary>
        internal static string ToText(this string[] parts)
        {
            return string.Concat(parts);
        }

        /// <summary>The condition added with AND (the query has its WHERE already).</summary>
        internal static string AddCondition(this string sql, string condition)
        {
            return string.Concat(sql, " AND ", condition);
        }
    }
}
