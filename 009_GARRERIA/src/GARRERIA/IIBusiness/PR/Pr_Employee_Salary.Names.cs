// Names the Pr_Employee_Salary pieces (.9, .11, .12, .13) and Pr_Sa_Lock.cs read: tables, columns, lock types and
// message ids, each the name it states; the column types are the SQL and CLR type names their names state.
using System;

namespace GARRERIA.IIBusiness.PR
{
    internal static class Table_Name
    {
        internal const string HEADER = "HEADER";
    }

    internal static class Data_Type
    {
        internal const string BOOL = "Boolean";
        internal const string FLOAT = "Double";
    }

    internal static class Constant
    {
        internal const string COLUMN_NAME_POS = "COLUMN_NAME_POS";
        internal const string LISTBOX_CANT_CAL = "LISTBOX_CANT_CAL";
        internal const string LISTBOX_CANT_CAL_EXP = "LISTBOX_CANT_CAL_EXP";
        internal const string LISTBOX_CANT_CAL_REASON = "LISTBOX_CANT_CAL_REASON";
    }

    internal static class CALC_POSITION_TYPE
    {
        internal const string DATETIME = "DATETIME";
        internal const string DECIMAL = "DECIMAL";
        internal const string INT = "INT";
        internal const string NVARCHAR = "NVARCHAR";
        internal const string SMALLINT = "SMALLINT";
    }

    internal static class TBL_ADMIN_COLUMNS
    {
        internal const string COLUMN_TYPE = "COLUMN_TYPE";
    }

    internal static class ADMIN_COLUMNS
    {
        internal const string FORMULA = "FORMULA";
    }

    internal static class TBL_EO_DETAIL
    {
        internal const string NAME = "TBL_EO_DETAIL";
        internal const string INDEX_START = "INDEX_START";
        internal const string ROW_COUNT = "ROW_COUNT";
    }

    internal static class TBL_EMPLOYEE
    {
        internal const string WORKING = "WORKING";
    }

    internal static class Pr_Sa_Lock_Type
    {
        internal const string PR_SALARY = "PR_SALARY";
    }

    internal static class Str_ConstKeyWordCommon
    {
        internal const string WHERE_ALWAYS_FALSE = "1=0";
    }

    internal static class Util
    {
        /// <summary>
        /// The value as text; null and DBNull give defaultvalue.
        /// </summary>
        internal static string GetString(object value, string defaultvalue)
        {
            return value == null || value == DBNull.Value ? defaultvalue : value.ToString();
        }
    }

    /// <summary>
    /// Text comparisons the salary pieces call on strings (ordinal).
    /// </summary>
    internal static class PrStringExtensions
    {
        internal static bool Equal(this string value, string other)
        {
            return string.Equals(value, other);
        }

        internal static bool NotEqual(this string value, string other)
        {
            return !string.Equals(value, other);
        }

        internal static bool IsEqual(this string value, string other)
        {
            return string.Equals(value, other);
        }
    }
}
