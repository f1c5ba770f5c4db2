using System;

namespace GARRERIA.HRMBusiness.ASM
{
	/// <summary>
	/// Conversions of row values that the depreciation code reads as StringSupport.X: an empty
	/// value (null, DBNull or a text that does not convert) gives zero or the empty date.
	/// </summary>
	internal static class StringSupport
	{
		internal static decimal GetDecimal(object value)
		{
			decimal result;
			return value != null && value != DBNull.Value && decimal.TryParse(value.ToString(), out result) ? result : decimal.Zero;
		}

		internal static int GetInt(object value)
		{
			int result;
			return value != null && value != DBNull.Value && int.TryParse(value.ToString(), out result) ? result : 0;
		}

		/// <summary>SELECT fields (all when empty) FROM table WHERE condition ORDER BY the order field.</summary>
		internal static string BuildSQLOrderBYString(string tableName, string orderField, string fields, string condition)
		{
			return string.Concat("SELECT ", string.IsNullOrEmpty(fields) ? "*" : fields, " FROM ", tableName, " WHERE ", condition, " ORDER BY ", orderField);
		}

		internal static DateTime GetDateTime(object value)
		{
			if (value is DateTime)
			{
				return (DateTime)value;
			}
			DateTime result;
			return value != null && value != DBNull.Value && DateTime.TryParse(value.ToString(), out result) ? result : default(DateTime);
		}
	}
}
