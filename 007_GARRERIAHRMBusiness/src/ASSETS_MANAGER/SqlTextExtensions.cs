using System;

// Text steps that the ASSETS_MANAGER classes call on strings: sql.WriteAppend(clause) (Asm_Purchase_Summary.cs)
// and text.EqualIgnoreType(other) (Asm_MT_Crash_Report.cs).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static class SqlTextExtensions
	{
		/// <summary>The text followed by the clause.</summary>
		internal static string WriteAppend(this string sql, string clause)
		{
			return string.Concat(sql, clause);
		}

		/// <summary>The two texts are equal, case ignored.</summary>
		internal static bool EqualIgnoreType(this string text, string other)
		{
			return string.Equals(text, other, StringComparison.OrdinalIgnoreCase);
		}
	}
}
