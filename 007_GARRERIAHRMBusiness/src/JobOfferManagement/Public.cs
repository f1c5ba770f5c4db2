namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	/// <summary>
	/// Text comparison the step code reads as Public.IsEqual.
	/// </summary>
	internal static class Public
	{
		internal static bool IsEqual(string first, string second)
		{
			return string.Equals(first, second);
		}
	}
}
