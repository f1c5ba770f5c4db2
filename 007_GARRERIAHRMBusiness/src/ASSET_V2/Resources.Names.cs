// Names that Dm_Hr_Asset.cs read as Resources.X.
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	internal static partial class Resources
	{
		public const string GT_MOCTOBER_SECOND = "GT_MOCTOBER_SECOND";
		public const string HR_ASSET_CURRENT_BALANCE = "HR_ASSET_CURRENT_BALANCE";
		public const string HR_ASSET_CURRENT_BALANCE_WHERE = "HR_ASSET_CURRENT_BALANCE_WHERE";
		public const string HR_ASSET_GROUP_BY = "HR_ASSET_GROUP_BY";
		public const string HR_ASSET_IN_USE_WHERE = "HR_ASSET_IN_USE_WHERE";
		public const string HR_ASSET_MINUS_WHERE = "HR_ASSET_MINUS_WHERE";
		public const string HR_ASSET_RESERVEINVENTORY = "HR_ASSET_RESERVEINVENTORY";
		public const string HR_ASSET_RESERVE_DBTYPE = "HR_ASSET_RESERVE_DBTYPE";
		public const string HR_ASSET_RESERVE_END = "HR_ASSET_RESERVE_END";
		public const string HR_ASSET_SPENT1 = "HR_ASSET_SPENT1";
		public const string HR_ASSET_SPENT2 = "HR_ASSET_SPENT2";
		public const string HR_ASSET_SPENT2_END = "HR_ASSET_SPENT2_END";
		public const string HR_ASSET_SPENT3 = "HR_ASSET_SPENT3";
		public const string HR_ASSET_SPENT3_END = "HR_ASSET_SPENT3_END";
		public const string HR_ASSET_SPENT3_TODAY = "HR_ASSET_SPENT3_TODAY";
		public const string Hr_Asset_InUse = "Hr_Asset_InUse";
		public const string Hr_Asset_Minus = "Hr_Asset_Minus";
		public const string TEN_BANG_DUOC_TINH = "TEN_BANG_DUOC_TINH";
	}
}
