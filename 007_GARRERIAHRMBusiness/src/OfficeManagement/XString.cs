namespace GARRERIA.HRMBusiness.OfficeManagement
{
	/// <summary>
	/// XString.Join puts the pieces of a text together, in order.
	/// </summary>
	internal static class XString
	{
		internal static string Join(params object[] values)
		{
			return string.Concat(values);
		}
	}
}
