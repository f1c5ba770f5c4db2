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
	/// Text comparison the asset classes read as MiscFuncs.IsEqual.
	/// </summary>
	internal static class MiscFuncs
	{
		internal static bool IsEqual(string first, string second)
		{
			return string.Equals(first, second);
		}
	}
}
