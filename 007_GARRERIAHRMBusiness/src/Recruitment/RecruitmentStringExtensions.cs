// String helpers that the Recruitment classes call on a string by these names; each hands on to
// the existing GARRERIA.Base.Utilities.Functions member that does the work.
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static class RecruitmentStringExtensions
	{
		/// <summary>The parts of the text between the symbols.</summary>
		internal static string[] ParseStringbySymbol(this string text, string symbol)
		{
			return Functions.ParseStringbySymbol(text, symbol);
		}

		/// <summary>True when the text is one of the items of a comma list, ignoring case.</summary>
		internal static bool EqualIn(this string text, string list)
		{
			return Functions.InList(text, list);
		}

		internal static bool EqualsWithIgnoreCase(this string text, string other)
		{
			return string.Equals(text, other, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The text with the part added at its end.</summary>
		internal static string Append(this string text, string part)
		{
			return string.Concat(text, part);
		}

		internal static int ToInt32(this string text)
		{
			return Functions.ConvertToInt(text);
		}

		/// <summary>The next key of the table (Functions.GetPr_key).</summary>
		internal static decimal GetPr_key(this string tablename, GARRERIAMainBase ftsmain)
		{
			return Functions.GetPr_key(tablename, ftsmain);
		}
	}
}
