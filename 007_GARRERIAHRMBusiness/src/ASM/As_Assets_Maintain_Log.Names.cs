// Names that As_Assets_Maintenance_Plan.cs read as As_Assets_Maintain_Log.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class As_Assets_Maintain_Log
	{
		public static class Field
		{
			public const string ASSETS_MAINTAIN_CHECKER_ID = "ASSETS_MAINTAIN_CHECKER_ID";
			public const string ASSETS_MAINTAIN_LOG_ID = "ASSETS_MAINTAIN_LOG_ID";
			public const string ASSETS_MAINTAIN_PLAN_STATUS = "ASSETS_MAINTAIN_PLAN_STATUS";
			public const string ASSETS_MAINTAIN_RESULT = "ASSETS_MAINTAIN_RESULT";
			public const string ASSETS_NAME = "ASSETS_NAME";
			public const string ASSET_CATALOG_ID = "ASSET_CATALOG_ID";
			public const string ASSET_MAINTAIN_PLAN_TYPE = "ASSET_MAINTAIN_PLAN_TYPE";
			public const string EMPLOYEE_ID = "EMPLOYEE_ID";
			public const string FREQUENCY = "FREQUENCY";
			public const string ORG_ID = "ORG_ID";
			public const string RECURRING = "RECURRING";
		}
	}
}
