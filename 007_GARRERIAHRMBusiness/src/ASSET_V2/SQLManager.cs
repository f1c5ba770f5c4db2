// The language query store that Dm_Asset_Item_Mapping.cs calls as SQLManager.SQLManagerInstance.GetLanguageSql(prefix, language, queryName).
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	internal class SQLManager
	{
		static readonly SQLManager instance = new SQLManager();

		internal static SQLManager SQLManagerInstance
		{
			get { return instance; }
		}

		/// <summary>The stored statement of a query in the given language. The store is not in the tree,
		/// so the text is empty.</summary>
		internal string GetLanguageSql(string prefix, string language, string queryName)
		{
			return string.Empty;
		}
	}
}
