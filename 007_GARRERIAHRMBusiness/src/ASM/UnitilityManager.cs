// The statement steps that As_Assets_Details.cs calls as UnitilityManager.SqlManager.Builder(name, fields, separator, table)
// and UnitilityManager.StringManager.Builder(parts).
namespace GARRERIA.HRMBusiness.ASM
{
	internal static class UnitilityManager
	{
		internal static class SqlManager
		{
			/// <summary>SELECT the fields (joined by the separator) FROM the table WHERE, for the conditions
			/// that follow.</summary>
			internal static string Builder(string name, string fields, string separator, string tableName)
			{
				return string.Concat("SELECT ", string.Join(separator, fields.Split(',')), " FROM ", tableName, " WHERE ");
			}
		}

		internal static class StringManager
		{
			/// <summary>The parts joined in order.</summary>
			internal static string Builder(params string[] parts)
			{
				return string.Concat(parts);
			}
		}
	}
}
