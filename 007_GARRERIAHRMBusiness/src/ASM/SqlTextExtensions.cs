using System;

// Text steps that the ASM classes call on strings: sql.Surround(clause) (As_Asset_Inventory_Detail.cs),
// sql.AddCond(condition[, values]) (As_Assets.cs) and text.CasEqual(other) (As_Assets_Component_Maintain.cs).
namespace GARRERIA.HRMBusiness.ASM
{
	internal static class SqlTextExtensions
	{
		/// <summary>The text followed by the clause.</summary>
		internal static string Surround(this string sql, string clause)
		{
			return string.Concat(sql, " ", clause);
		}

		/// <summary>The text followed by the condition; the values, when given, fill the condition's {0}, {1} ...</summary>
		internal static string AddCond(this string sql, string condition, params string[] values)
		{
			return string.Concat(sql, " ", values.Length > 0 ? string.Format(condition, values) : condition);
		}

		/// <summary>The two texts are equal, case ignored.</summary>
		internal static bool CasEqual(this string text, string other)
		{
			return string.Equals(text, other, StringComparison.OrdinalIgnoreCase);
		}
	}
}
