// What Hr_Emp_Kpi_New.LoadEmptyData.cs (LoadEmptyData) reads and no file declares: TABLE_NAME (the prefix of its resource
// keys) and SQLUtil, which turns the default values it collects into a one-row statement.
using System.Collections.Generic;
using System.Text;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Emp_Kpi_New
    {
        public const string TABLE_NAME = "Hr_Emp_Kpi_New";
    }

    internal static class SQLUtil
    {
        /// <summary>An empty set of column defaults for a one-row statement of table.</summary>
        internal static Dictionary<string, object> BuildSQLHeaderSelectStatement(string table)
        {
            return new Dictionary<string, object>();
        }

        /// <summary>SELECT 'value' AS column, ... : one row holding the defaults, in the order they were added.</summary>
        internal static string BuildSQLWithHeader(Dictionary<string, object> items)
        {
            StringBuilder sql = new StringBuilder("SELECT ");
            bool first = true;
            foreach (KeyValuePair<string, object> item in items)
            {
                if (!first)
                    sql.Append(", ");
                sql.Append("'").Append(System.Convert.ToString(item.Value).Replace("'", "''")).Append("' AS ").Append(item.Key);
                first = false;
            }
            return sql.ToString();
        }
    }
}
