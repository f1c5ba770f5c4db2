namespace GARRERIA.HRMBusiness.Recruitment
{
	/// <summary>
	/// ResourceBusiness.GetString(key) reads a text of the part's resources by key. The resource
	/// file is not in the tree: the key is the value (a message reads as its id).
	/// </summary>
	internal static class ResourceBusiness
	{
		internal static string GetString(string key)
		{
			return key;
		}
	}
}
