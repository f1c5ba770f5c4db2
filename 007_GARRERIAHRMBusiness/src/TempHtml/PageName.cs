namespace GARRERIA.HRMBusiness.TempHtml
{
	/// <summary>
	/// Rpt_Email_Reset_Password reads its names and numbers through PageName.nameof(X): the value
	/// is X itself.
	/// </summary>
	internal static class PageName
	{
		internal static string nameof(string value)
		{
			return value;
		}

		internal static int nameof(int value)
		{
			return value;
		}
	}
}
