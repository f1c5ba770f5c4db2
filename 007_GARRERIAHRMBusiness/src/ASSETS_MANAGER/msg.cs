using System.Text.RegularExpressions;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	/// <summary>
	/// msg.LikeEx(text, pattern) matches a text against a pattern the way SQL LIKE does: % stands
	/// for any run of characters, _ for one character, without regard to case.
	/// </summary>
	internal static class msg
	{
		internal static bool LikeEx(string text, string pattern)
		{
			if (text == null || pattern == null)
			{
				return false;
			}
			string expression = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
			return Regex.IsMatch(text, expression, RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}
	}

	/// <summary>
	/// Text steps the asset classes read as MiscFuncs.X: IsEqual, and the statement steps of
	/// Hr_Tech_Inspect_Assets_Detail (FormatString2, SplitString, FormatString).
	/// </summary>
	internal static class MiscFuncs
	{
		internal static bool IsEqual(string first, string second)
		{
			return string.Equals(first, second);
		}

		/// <summary>The statement followed by the clause.</summary>
		internal static string FormatString2(string sql, string clause)
		{
			return string.Concat(sql, clause);
		}

		/// <summary>The comma-separated parts of the text.</summary>
		internal static string[] SplitString(string text)
		{
			return text.Split(',');
		}

		/// <summary>The parts joined in order.</summary>
		internal static string FormatString(string[] parts)
		{
			return string.Concat(parts);
		}
	}
}
