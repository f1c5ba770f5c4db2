namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// The column names the revenue-limit list and edit list bind their grid columns to.
	/// </summary>
	public static class Dm_Pr_Detail_Revenue_Limit_TableData
	{
		public const string FROM_DATE = "FROM_DATE";
		public const string ID_BRANCH = "ID_BRANCH";
		public const string ID_DM_BRANCH = "ID_DM_BRANCH";
		public const string ID_ITEM = "ID_ITEM";
		public const string ID_NUMBER = "ID_NUMBER";
		public const string ID_TEMPLATE = "ID_TEMPLATE";
		public const string INACTIVE = "INACTIVE";
		public const string MONEY_LIMIT = "MONEY_LIMIT";
		public const string TILL_DATE = "TILL_DATE";
		public const string TO_DATE = "TO_DATE";
	}
}
