// The statement maker and text check that Dm_Key_Directive.cs and Dm_Entrance.cs call as
// ShareFunction.CreateStringCommand(permission, table) and ShareFunction.StringEquals(a, b).
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static class ShareFunction
	{
		/// <summary>The select statement of a list: all rows, or none (columns only) for SelectEmptyList.</summary>
		internal static string CreateStringCommand(string permission, string tableName)
		{
			string sql = string.Concat("SELECT * FROM ", tableName);
			return permission == CommandPermission.SelectEmptyList ? string.Concat(sql, " WHERE 1=0") : sql;
		}

		internal static bool StringEquals(string a, string b)
		{
			return string.Equals(a, b);
		}
	}

	/// <summary>The same statement maker under the name Dm_Entrance.cs uses.</summary>
	internal static class HRMShareFunction
	{
		internal static string CreateStringCommand(string permission, string tableName)
		{
			return ShareFunction.CreateStringCommand(permission, tableName);
		}
	}
}
