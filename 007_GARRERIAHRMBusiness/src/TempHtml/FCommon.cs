namespace GARRERIA.HRMBusiness.TempHtml
{
	/// <summary>
	/// Text comparison the mail templates read as FCommon.IsEqual.
	/// </summary>
	internal static class FCommon
	{
		internal static bool IsEqual(string first, string second)
		{
			return string.Equals(first, second);
		}
	}

	/// <summary>
	/// Text comparison the mail templates read as StringHelper.IsEquals.
	/// </summary>
	internal static class StringHelper
	{
		internal static bool IsEquals(string first, string second)
		{
			return string.Equals(first, second);
		}
	}
}
