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
	}
}
