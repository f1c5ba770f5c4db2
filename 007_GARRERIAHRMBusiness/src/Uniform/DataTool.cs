namespace GARRERIA.HRMBusiness.Uniform
{
	/// <summary>
	/// DataTool.AddStringWithQuoteMarks puts a text between single quote marks.
	/// </summary>
	internal static class DataTool
	{
		internal static string AddStringWithQuoteMarks(string value)
		{
			return "'" + value + "'";
		}
	}
}
