// Small helpers that the PR business classes call by these names and that no class of the tree
// holds; each is written from its callers in this folder, with only the members they call.
using System;
using System.Data;
using System.Globalization;

namespace GARRERIA.HRMBusiness.PR
{
    internal static class PrStringExtensions
    {
        /// <summary>sql.Where(condition, names): the condition is appended as the WHERE clause; a
        /// token "@x" in it stands for the parameter whose built name is given.</summary>
        internal static string Where(this string sql, string condition, params string[] parameterNames)
        {
            foreach (string name in parameterNames)
            {
                condition = condition.Replace("@" + name.TrimStart('@', ':', '?'), name);
            }
            return string.Concat(sql, " WHERE ", condition);
        }

        /// <summary>True when the text contains the part, ignoring case.</summary>
        internal static bool Like(this string text, string part)
        {
            return text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Joins a further term to a formula with " + ".</summary>
        internal static string AddConnect(this string text, string part)
        {
            return string.IsNullOrEmpty(text) ? part : string.Concat(text, " + ", part);
        }

        /// <summary>The text, the connector and the part, one after the other.</summary>
        internal static string AddConnect(this string text, string connector, string part)
        {
            return string.Concat(text, connector, part);
        }

        /// <summary>A value typed as text (dates as dd/MM/yyyy) turned into the type the save
        /// path sends: "DateTime" or "Int"; other types keep the text.</summary>
        internal static object FormatConvertDataSave(this string value, string type)
        {
            switch (type)
            {
                case "DateTime":
                    return DateTime.ParseExact(value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                case "Int":
                    return int.Parse(value, CultureInfo.InvariantCulture);
                default:
                    return value;
            }
        }

        internal static bool IsNullOrEmpty(this string text)
        {
            return string.IsNullOrEmpty(text);
        }

        internal static bool EqualsIgnoreCase(this string text, string other)
        {
            return string.Equals(text, other, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>True when the text is one of the items of a comma list.</summary>
        internal static bool InList(this string text, string list)
        {
            return GARRERIA.Base.Utilities.Functions.InList(text, list);
        }

        /// <summary>True when the text is one of the items of a comma list.</summary>
        internal static bool In(this string text, string list)
        {
            return GARRERIA.Base.Utilities.Functions.InList(text, list);
        }

        internal static bool ConvertToBoolean(this object value)
        {
            return value != null && value != DBNull.Value && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }
    }

    internal static class StringTool
    {
        internal static bool String_Equal(string a, string b)
        {
            return string.Equals(a, b);
        }
    }

    internal static class ST
    {
        internal static new bool Equals(object a, object b)
        {
            return string.Equals(Convert.ToString(a), Convert.ToString(b));
        }
    }

    internal static class StringHelper
    {
        internal static bool IsSame(string a, string b)
        {
            return string.Equals(a, b);
        }
    }

    /// <summary>Func.IsZero: the config code's test of an amount.</summary>
    internal static class Func
    {
        internal static bool IsZero(decimal value)
        {
            return value == decimal.Zero;
        }
    }

    internal static class GARRERIAMath
    {
        internal static bool IsNotEquals(decimal a, decimal b)
        {
            return a != b;
        }

        internal static new bool Equals(object a, object b)
        {
            return Convert.ToDecimal(a) == Convert.ToDecimal(b);
        }
    }

    internal static class GARRERIADecimal
    {
        internal static bool IsEqual(decimal a, decimal b)
        {
            return a == b;
        }

        internal static bool IsNEqual(decimal a, decimal b)
        {
            return a != b;
        }
    }

    /// <summary>MyLib.PortalVI(text): the Vietnamese caption as it is written.</summary>
    internal static class MyLib
    {
        internal static string PortalVI(string text)
        {
            return text;
        }
    }

    /// <summary>The SELECT texts that Pr_Payroll_Time_Feedback and Pr_Reduce_Tax build: a
    /// select of fields from a table with an always-true WHERE that conditions are added to.</summary>
    internal static class GARRERIASqlFormBuilder
    {
        internal static string GetSqlCommandSelectField(string table, string fields)
        {
            return string.Concat("SELECT ", fields, " FROM ", table, " WHERE 1 = 1");
        }

        /// <summary>Adds "AND column = @column"; the caller adds the parameter.</summary>
        internal static string AddWhere(string sql, string column)
        {
            return string.Concat(sql, " AND ", column, " = @", column);
        }

        /// <summary>Adds "AND column = value" with a value already written as SQL (ParseDate);
        /// valueType names its type.</summary>
        internal static string AddWhere(string sql, string column, string value, string valueType)
        {
            return string.Concat(sql, " AND ", column, " = ", value);
        }

        internal static string GetSqlCommandSelectTop(string table, string fields, string join, string where, int top)
        {
            string sql = string.Concat("SELECT TOP ", top.ToString(CultureInfo.InvariantCulture), " ", fields, " FROM ", table);
            if (!string.IsNullOrEmpty(join))
            {
                sql = string.Concat(sql, " ", join);
            }
            return string.IsNullOrEmpty(where) ? sql : string.Concat(sql, " WHERE ", where);
        }
    }

    internal static class GARRERIAUtility
    {
        /// <summary>Adds a condition to a statement: WHERE when it has none yet, else AND.</summary>
        internal static string StringAddWhereString(string sql, string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                return sql;
            }
            bool hasWhere = sql.IndexOf(" WHERE ", StringComparison.OrdinalIgnoreCase) >= 0;
            return string.Concat(sql, hasWhere ? " AND " : " WHERE ", condition);
        }

        /// <summary>A setting's value as upper-case text (empty for none).</summary>
        internal static string FormatString(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : value.ToString().Trim().ToUpperInvariant();
        }
    }

    internal static partial class Helpers
    {
        /// <summary>The statement with "WHERE field operator value" added.</summary>
        internal static string BuildWhere(string sql, string field, string sqlOperator, string value)
        {
            return GARRERIAUtility.StringAddWhereString(sql, string.Concat(field, " ", sqlOperator, " ", value));
        }
    }

    internal static partial class UtilDefines
    {
        /// <summary>The call text of a procedure: its name, then the parameter list as given.</summary>
        internal static string LoadSQlDataName(string procedure, params string[] parameters)
        {
            return string.Concat(procedure, " ", string.Concat(parameters));
        }
    }

    /// <summary>The table names that the PR classes read as PR.TableName.X.</summary>
    internal static partial class TableName
    {
        public const string HR_ORGANIZATION = "HR_ORGANIZATION";
        public const string HR_PERSONAL_ALL = "HR_PERSONAL_ALL";
        public const string K_TIMEKEEPING = "K_TIMEKEEPING";
        public const string PR_BUGDET_SALARY = "PR_BUGDET_SALARY";
        public const string PR_CONSTANT = "PR_CONSTANT";
        public const string PR_CONSTANT_TAX_DEDUCTION = "PR_CONSTANT_TAX_DEDUCTION";
        public const string PR_EMPLOYEE_SALARY = "PR_EMPLOYEE_SALARY";
        public const string PR_EMPLOYEE_SALARY_TOTAL = "PR_EMPLOYEE_SALARY_TOTAL";
        public const string PR_TAX_RANGE = "PR_TAX_RANGE";
        public const string Pr_Payroll_Step_Config_TABLE = "Pr_Payroll_Step_Config";
        public const string TIMEKEEPING_EMPLOYEE = "TIMEKEEPING_EMPLOYEE";
    }

    /// <summary>The table names that the PR classes read as PR.TablePr.X.</summary>
    internal static class TablePr
    {
        public const string Pr_Pit_Rate = "Pr_Pit_Rate";
    }

    internal static class HRMResource
    {
        /// <summary>The select of the PIT rate brackets of one type (Pr_Pit_Rate.LoadData); the
        /// type is the parameter whose built name is given.</summary>
        internal static string SegectPit_Rate_Exits(string typeParameter)
        {
            return string.Concat("SELECT * FROM ", TablePr.Pr_Pit_Rate, " WHERE ", Pr_Pit_Rate.Pit_Type_ID, " = ", typeParameter);
        }
    }

    /// <summary>The IIF helpers that Pr_Employee_Salary_Eva_N calls as GARRERIATools.X.</summary>
    internal static class GARRERIATools
    {
        internal static string IIFString(bool condition, string whenTrue, string whenFalse)
        {
            return condition ? whenTrue : whenFalse;
        }

        internal static bool HasValue(string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }

    /// <summary>GARRERIAGlobal.CBool: a setting text read as a flag ("1"/"True" are true).</summary>
    internal static class GARRERIAGlobal
    {
        internal static bool CBool(string value)
        {
            bool isTrue;
            decimal number;
            if (bool.TryParse(value, out isTrue))
            {
                return isTrue;
            }
            return decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out number) && number != 0;
        }
    }

    /// <summary>SystemInformation.CultureDefault: the culture the PIT data values are read with.</summary>
    internal static class SystemInformation
    {
        internal static readonly IFormatProvider CultureDefault = CultureInfo.CurrentCulture;
    }

    /// <summary>GARRERIACommon.translate(parts): the statement or text made of the parts in order
    /// (Pr_Employee_Salary_Base_Org joins its query and conditions, and the user/IP/machine stamp).</summary>
    internal static class GARRERIACommon
    {
        internal static string translate(string[] parts)
        {
            return string.Concat(parts);
        }
    }

    /// <summary>ProcessString.SameString(a, b): two names (column names, codes) are the same,
    /// ignoring case, as Pr_Pit_Data compares them.</summary>
    internal static class ProcessString
    {
        internal static bool SameString(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>SQLPR.Select(table): the select of every column of a table (Pr_Pit_Data).</summary>
    internal static class SQLPR
    {
        internal static string Select(string table)
        {
            return string.Concat("SELECT * FROM ", table);
        }
    }
}
