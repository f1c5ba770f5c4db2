// Text steps Mes_Material_Po_View.cs, Mes_Production_Qty.cs and Mes_Material_Trans.cs call:
// sql.TextAppend(clause), sql.StringConcat(parts...), UCInt.EqStr(a, b), SqlHelper.GetStoreSql(...).
namespace GARRERIA.HRMBusiness.MES
{
	internal static class MesTextExtensions
	{
		/// <summary>The clause after the text, a space between.</summary>
		internal static string TextAppend(this string sql, string clause)
		{
			return string.Concat(sql, " ", clause);
		}

		internal static bool IsNotEquals(this string text, string other)
		{
			return !string.Equals(text, other);
		}

		/// <summary>The parts joined onto the text as they are.</summary>
		internal static string StringConcat(this string sql, params string[] parts)
		{
			return sql + string.Concat(parts);
		}
	}

	internal static class UCInt
	{
		internal static bool EqStr(string first, string second)
		{
			return string.Equals(first, second);
		}
	}

	internal static class SqlHelper
	{
		/// <summary>The call of the stored procedure with its parameter list (the table name is the result's).</summary>
		internal static string GetStoreSql(string procedure, string tableName, string parameters)
		{
			return "EXEC " + procedure + " " + parameters;
		}
	}
}
