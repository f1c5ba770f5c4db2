namespace GARRERIA.HRMBusiness.Digital
{
	/// <summary>
	/// The Digital business classes read their table and column names as
	/// Globals.StringManager.GetString(key, name): the key names an entry of a string resource that
	/// is not in the tree, so the name given with it is the value.
	/// </summary>
	internal static class Globals
	{
		internal static readonly StringManager StringManager = new StringManager();
	}

	internal class StringManager
	{
		internal string GetString(string key, string defaultValue)
		{
			return defaultValue;
		}
	}
}
