namespace GARRERIA.HRMBusiness.TempHtml
{
	/// <summary>
	/// Text helpers the mail templates read as StringTool.X: joining pieces and comparing texts.
	/// </summary>
	internal static class StringTool
	{
		internal static string Cats(params string[] values)
		{
			return string.Concat(values);
		}

		internal static bool IsEqualString(string first, string second)
		{
			return string.Equals(first, second);
		}

		internal static string String_Join(params string[] values)
		{
			return string.Concat(values);
		}
	}
}
