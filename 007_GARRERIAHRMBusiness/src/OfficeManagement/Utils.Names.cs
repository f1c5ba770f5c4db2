// Text steps that Rpt_Ofm_Work_Info.cs calls as Utils.X and Ofm_Equipment_Provide.cs as StringUtil.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static class Utils
	{
		/// <summary>text with the first appearance of token replaced by value.</summary>
		internal static string ReplaceFirstAppearence(string text, string value, string token)
		{
			int index = text.IndexOf(token, System.StringComparison.Ordinal);
			return index < 0 ? text : string.Concat(text.Substring(0, index), value, text.Substring(index + token.Length));
		}

		internal static string StringConcat(params string[] parts)
		{
			return string.Concat(parts);
		}
	}

	internal static class StringUtil
	{
		internal static string StringFormat(string format, params object[] args)
		{
			return string.Format(format, args);
		}
	}
}
