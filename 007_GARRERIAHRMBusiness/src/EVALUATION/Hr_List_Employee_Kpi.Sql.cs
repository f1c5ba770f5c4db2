// Steps Hr_List_Employee_Kpi.cs builds its query with: DBParameter.GetString / GetStringQuery (a parameter
// array whose slots the dp_* indexes name) and SQLString.AddWhereClauseValue.
namespace GARRERIA.HRMBusiness.EVALUATION
{
    internal static partial class DBParameter
    {
        /// <summary>A new parameter array for the statement kind key; one slot per dp_* index.</summary>
        internal static string[] GetString(string key)
        {
            return new string[8];
        }

        /// <summary>The statement the array holds in its query slot.</summary>
        internal static string GetStringQuery(string[] parameters)
        {
            return parameters[dp_SQLQuery];
        }
    }

    internal static class SQLString
    {
        /// <summary>column op 'value' added to the WHERE part of sql.</summary>
        internal static string AddWhereClauseValue(string sql, string column, string value, string op)
        {
            return sql.AddWhere(string.Concat(column, " ", op, " '", value.Replace("'", "''"), "'"));
        }
    }
}
