// Steps Rpt_Hr_Vote_Employee.cs calls as Func.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
    internal static class Func
    {
        /// <summary>The key is set: it differs from the empty value.</summary>
        internal static bool CheckMaLap(string key, string emptyValue)
        {
            return !string.IsNullOrEmpty(key) && !string.Equals(key, emptyValue);
        }

        /// <summary>The query with the filter clause after it.</summary>
        internal static string SqlSubFilter(string sql, string filter)
        {
            return sql + filter;
        }
    }
}
