// Names that Hr_Inv_Asset.cs read as TableNames.X, and the tables (X_TABLE names table X) that
// Hr_Inv_Asset_Warehouse_Balance.cs read as TableName.X, a name its inherited TableName property takes.
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	internal static partial class TableNames
	{
		public const string Hr_Inv_Asset = "Hr_Inv_Asset";
		public const string Ln_loan_DESCRIPTION = "Ln_loan_DESCRIPTION";
		public const string ASSET_DM_FILTER_TABLE = "ASSET_DM_FILTER";
		public const string ASSET_UNITS_OF_COUNT_GROUP_TABLE = "ASSET_UNITS_OF_COUNT_GROUP";
		public const string ASSET_WAREHOUSE_BALANCE_TABLE = "ASSET_WAREHOUSE_BALANCE";
		public const string ASSET_WAREHOUSE_TABLE = "ASSET_WAREHOUSE";
		public const string BASE_UNITS_RULE_TABLE = "BASE_UNITS_RULE";
		public const string HR_ORGANIZATION_TABLE = "HR_ORGANIZATION";
		public const string HR_STATUS_TABLE = "HR_STATUS";
		public const string WAREHOUSE_BALANCE_TABLE = "WAREHOUSE_BALANCE";
	}
}
