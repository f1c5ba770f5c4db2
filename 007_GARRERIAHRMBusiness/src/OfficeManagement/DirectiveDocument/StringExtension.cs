namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
	/// <summary>
	/// Joins the pieces of the texts the directive-document classes build (StringExtension.X).
	/// </summary>
	internal static class StringExtension
	{
		internal static string BuildString(params string[] values)
		{
			return string.Concat(values);
		}

		internal static string Concat(params string[] values)
		{
			return string.Concat(values);
		}
	}
}
