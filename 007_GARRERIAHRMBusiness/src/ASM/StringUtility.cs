namespace GARRERIA.HRMBusiness.ASM
{
	/// <summary>
	/// Text helpers the asset classes read as StringUtility.X.
	/// </summary>
	internal static class StringUtility
	{
		internal static bool IsEmptyOrNull(string value)
		{
			return string.IsNullOrEmpty(value);
		}

		internal static string Format(string format, params object[] args)
		{
			return string.Format(format, args);
		}
	}
}
