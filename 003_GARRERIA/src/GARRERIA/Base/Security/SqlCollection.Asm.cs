namespace GARRERIA.Base.Security
{
	/// <summary>
	/// SQL pieces of the asset-inventory queries. The keywords are the text they name; the
	/// statements and clauses are not in the source tree and read empty.
	/// </summary>
	public static partial class SqlCollection
	{
		public const string Select = "SELECT ";
		public const string All = "* ";
		public const string From = "FROM ";
		public const string WHERE = " WHERE ";
		public static readonly string NOT_DEFINE = string.Empty;
		public static readonly string AND_Pr_Org_Contract = string.Empty;

		public static string SelectAsm_Asset_Inventory()
		{
			return string.Empty;
		}
	}
}
