namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
	/// <summary>
	/// Joins the pieces of the texts the JALMETEC classes build (StringTool.AddString).
	/// </summary>
	internal static class StringTool
	{
		internal static string AddString(params string[] values)
		{
			return string.Concat(values);
		}

		/// <summary>The value is empty or equal to the given empty value.</summary>
		internal static bool IsEmpty(string value, string emptyValue)
		{
			return string.IsNullOrEmpty(value) || string.Equals(value, emptyValue);
		}
	}
}
