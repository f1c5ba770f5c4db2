// The statement steps that As_Assets_Software.cs calls as GARRERIA.Shared.Common.X.
namespace GARRERIA.Shared
{
	internal static class Common
	{
		/// <summary>SELECT fields FROM table.</summary>
		internal static string GetSelectString(string fields, string tableName)
		{
			return string.Concat("SELECT ", fields, " FROM ", tableName);
		}

		/// <summary>The parts of a statement joined in order.</summary>
		internal static string getSQLString(params string[] parts)
		{
			return string.Concat(parts);
		}

		/// <summary>The parts of a statement joined in order.</summary>
		internal static string JoinString(params string[] parts)
		{
			return string.Concat(parts);
		}

		/// <summary>SELECT fields FROM table WHERE field = value (the value as the caller writes it, a parameter or a literal).</summary>
		internal static string GetSelectWhereString(string fields, string tableName, string field, string value)
		{
			return string.Concat("SELECT ", fields, " FROM ", tableName, " WHERE ", field, " = ", value);
		}
	}
}
