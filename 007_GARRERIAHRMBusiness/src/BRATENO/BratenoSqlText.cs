// SQL text steps that the BRATENO classes call as SqlHelper.X (Asm_IOT_Asset_Online.cs),
// StringExtensions.Format (Asm_IOT_Asset_Device.cs) and CommonString.X (Bio_Dm_Biomass_*.cs).
namespace GARRERIA.HRMBusiness.BRATENO
{
    internal static class SqlHelper
    {
        internal static string AddWhere(string sql, string condition)
        {
            return HR.SQLUtil.AddWhere(sql, condition);
        }

        /// <summary>The column name as a bracketed identifier.</summary>
        internal static string ToColumn(string column)
        {
            return "[" + column + "]";
        }
    }

    internal static class StringExtensions
    {
        /// <summary>The text with the next part of the statement added after it.</summary>
        internal static string Format(string text, string part)
        {
            return text + part;
        }
    }

    internal static class CommonString
    {
        /// <summary>The WHERE part of a template load: the columns and no rows.</summary>
        internal static string QueryWhereRownum1()
        {
            return " WHERE 1 = 0";
        }
    }
}
