using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Utilities
{
	public static partial class Functions
	{
		/// <summary>
		/// The rows of sql (a "select keys, ... from table where ... group by keys" query) with one
		/// more column for each value of pivotColumn in table, holding aggregate (e.g. SUM(AMOUNT))
		/// over the rows of that key and that value (0 where there are none). The table is named
		/// resultTable; null when table has no value of pivotColumn under sql's condition.
		/// </summary>
		public static DataTable GetTablePivot(GARRERIAMain ftsmain, string sql, string aggregate, string pivotColumn, string table, string resultTable)
		{
			Match parts = Regex.Match(sql, @"\bwhere\b(?<where>.*)\bgroup\s+by\b(?<keys>.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			string where = parts.Success ? parts.Groups["where"].Value : "1=1";
			string keys = parts.Success ? parts.Groups["keys"].Value.Trim() : string.Empty;

			DataTable result = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(sql), resultTable);
			string valueSql = "select " + (keys.Length > 0 ? keys + "," : string.Empty) + pivotColumn + " as PIVOT_VALUE, " + aggregate + " as PIVOT_AMOUNT from " + table
				+ " where " + where + " group by " + (keys.Length > 0 ? keys + "," : string.Empty) + pivotColumn;
			DataTable values = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(valueSql), "PIVOT");
			if (values.Rows.Count == 0)
				return null;

			string[] keyColumns = keys.Length > 0 ? keys.Split(',') : new string[0];
			for (int i = 0; i < keyColumns.Length; i++)
				keyColumns[i] = keyColumns[i].Trim();
			foreach (DataRow value in values.Rows)
			{
				string column = Convert.ToString(value["PIVOT_VALUE"]).Trim();
				if (column.Length == 0 || result.Columns.Contains(column))
					continue;
				DataColumn added = result.Columns.Add(column, typeof(decimal));
				foreach (DataRow row in result.Rows)
					row[added] = 0M;
			}
			foreach (DataRow value in values.Rows)
			{
				string column = Convert.ToString(value["PIVOT_VALUE"]).Trim();
				if (column.Length == 0)
					continue;
				foreach (DataRow row in result.Rows)
				{
					bool same = true;
					foreach (string key in keyColumns)
						same = same && string.Equals(Convert.ToString(row[key]), Convert.ToString(value[key]));
					if (same && value["PIVOT_AMOUNT"] != DBNull.Value)
						row[column] = Convert.ToDecimal(row[column]) + Convert.ToDecimal(value["PIVOT_AMOUNT"]);
				}
			}
			result.AcceptChanges();
			return result;
		}
	}
}
