using System;

// Text steps that the ASSETS_MANAGER classes call on strings: sql.WriteAppend(clause) (Asm_Purchase_Summary.cs),
// text.EqualIgnoreType(other) (Asm_MT_Crash_Report.cs), and sql.Add(clause), text.MergeEx(suffix),
// a.IsValid(b) (Hr_Tech_Inspect_Assets.2/.7).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static class SqlTextExtensions
	{
		/// <summary>The text followed by the clause.</summary>
		internal static string WriteAppend(this string sql, string clause)
		{
			return string.Concat(sql, clause);
		}

		/// <summary>The text followed by the clause.</summary>
		internal static string Add(this string sql, string clause)
		{
			return string.Concat(sql, clause);
		}

		/// <summary>The text followed by the suffix (a column name and its suffix, a quantity and its weight).</summary>
		internal static string MergeEx(this string text, string suffix)
		{
			return string.Concat(text, suffix);
		}

		/// <summary>The two texts are the same ("SrcType".IsValid(dtType) picks the SrcType branch;
		/// string.Empty.IsValid(no) holds for an empty number).</summary>
		internal static bool IsValid(this string text, string other)
		{
			return string.Equals(text, other ?? string.Empty);
		}

		/// <summary>The two texts are equal, case ignored.</summary>
		internal static bool EqualIgnoreType(this string text, string other)
		{
			return string.Equals(text, other, StringComparison.OrdinalIgnoreCase);
		}
	}
}
