namespace GARRERIA.HRMBusiness.Digital
{
	/// <summary>
	/// DataUtil.StringFormat fills a format text with its arguments.
	/// </summary>
	internal static class DataUtil
	{
		internal static string StringFormat(string format, params object[] args)
		{
			return string.Format(format, args);
		}
	}
}
