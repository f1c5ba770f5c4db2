// What Hr_Insurance_View.cs reads and no file declares: the master tables it loads (X.GetMasterName(main)),
// the default employee status (HR_Default_Values) and its query steps (Sql_Manager, Sql_Query).
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.SI
{
    public partial class Hr_Insurance_View
    {
        internal static string GetMasterName(GARRERIAMain ftsmain) { return "Hr_Insurance_View"; }
    }

    public partial class Si_Reason_Type
    {
        internal static string GetMasterName(GARRERIAMain ftsmain) { return "Si_Reason_Type"; }
    }

    public partial class Si_Tran_Type
    {
        internal static string GetMasterName(GARRERIAMain ftsmain) { return "Si_Tran_Type"; }
    }

    internal static class Employee
    {
        internal static string GetMasterName(GARRERIAMain ftsmain) { return "Employee"; }
    }

    internal static class Si_Register
    {
        internal static string GetMasterName(GARRERIAMain ftsmain) { return "Si_Register"; }
    }

    internal static class Si_Sic_Emp
    {
        internal static string GetMasterName(GARRERIAMain ftsmain) { return "Si_Sic_Emp"; }
    }

    internal static class Si_Period
    {
        internal static string GetMasterName(GARRERIAMain ftsmain) { return "Si_Period"; }
    }

    internal static class Hr_West_Assignment
    {
        internal static string GetMasterName(GARRERIAMain ftsmain) { return "Hr_West_Assignment"; }
    }

    internal static class HR_Default_Values
    {
        /// <summary>The default employee status: the system variable of that name.</summary>
        internal static string GetEmployee_Status_Default(GARRERIAMain ftsmain)
        {
            return System.Convert.ToString(ftsmain.SystemVars.GetSystemVar("Employee_Status_Default"));
        }
    }

    internal static class Sql_Manager
    {
        /// <summary>sql ordered by its first column.</summary>
        internal static string OrderBySort(string sql)
        {
            return sql + " ORDER BY 1";
        }
    }

    internal static class Sql_Query
    {
        /// <summary>The filter added to the WHERE part of sql after op (the table names where it goes).</summary>
        internal static string AddExtraToWhereClause(string sql, string table, string filter, string op)
        {
            return AddExtraToWhereClause(sql, filter, op);
        }

        internal static string AddExtraToWhereClause(string sql, string filter, string op)
        {
            if (string.IsNullOrEmpty(filter))
                return sql;
            bool hasWhere = sql.IndexOf(" WHERE ", System.StringComparison.OrdinalIgnoreCase) >= 0;
            return string.Concat(sql, hasWhere ? " " + op + " " : " WHERE ", filter);
        }

        /// <summary>column IN (list) added to the WHERE part of sql.</summary>
        internal static string AddConditionSQL(string sql, string column, string list)
        {
            return AddExtraToWhereClause(sql, column + " IN (" + list + ")", "AND");
        }
    }
}
