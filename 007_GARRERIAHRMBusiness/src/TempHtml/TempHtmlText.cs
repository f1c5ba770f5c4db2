using System;

// Text steps that Rpt_Email_Hr_Employee_Feedback.cs (GARRERIAStringHelpper), Rpt_Evaluation_Kpi_New_Detail.cs
// (Library) and Rpt_Hr_Employee_Sign.cs (QueryHelper) call.
namespace GARRERIA.HRMBusiness.TempHtml
{
    internal static class GARRERIAStringHelpper
    {
        /// <summary>The text with the first occurrence of oldValue (any case) replaced by newValue.</summary>
        internal static string ReplaceFoneIgnoreCaseSensetive(string text, string oldValue, string newValue)
        {
            int index = text.IndexOf(oldValue, StringComparison.OrdinalIgnoreCase);
            return index < 0 ? text : text.Substring(0, index) + newValue + text.Substring(index + oldValue.Length);
        }
    }

    internal static class Library
    {
        /// <summary>A list of count template variables to fill.</summary>
        internal static string[] ParseVariable(int count)
        {
            return new string[count];
        }

        internal static string MergeVariable(string[] values)
        {
            return string.Concat(values);
        }
    }

    internal static class QueryHelper
    {
        /// <summary>The text with "keyword clause [alias]" after it.</summary>
        internal static string GetCondition(string sql, string keyword, string clause)
        {
            return sql + " " + keyword + " " + clause;
        }

        internal static string GetCondition(string sql, string keyword, string clause, string alias)
        {
            return GetCondition(sql, keyword, clause) + " " + alias;
        }
    }
}
