namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	/// <summary>
	/// Invariants.Concatenate joins the pieces of a text.
	/// </summary>
	internal static class Invariants
	{
		internal static string Concatenate(params string[] values)
		{
			return string.Concat(values);
		}
	}
}
