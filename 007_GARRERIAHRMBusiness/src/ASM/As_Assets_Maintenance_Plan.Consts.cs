// Names that As_Assets_Maintenance_Plan.cs read as As_Assets_Maintenance_Plan.X.Y.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Assets_Maintenance_Plan
	{
		public const string TABLE_NAME = "As_Assets_Maintenance_Plan";
		public static class Field
		{
			public const string ASSETS_MAINTAIN_PLAN_DATE = "ASSETS_MAINTAIN_PLAN_DATE";
			public const string ASSETS_NO = "ASSETS_NO";
			public const string END_DATE = "END_DATE";
			public const string MONTH = "MONTH";
			public const string NEXT_MAINTENANCE_DATE = "NEXT_MAINTENANCE_DATE";
			public const string NOTE = "NOTE";
			public const string PERIODS = "PERIODS";
			public const string PRE_MAINTENANCE_DATE = "PRE_MAINTENANCE_DATE";
			public const string START_DATE = "START_DATE";
		}
	}
}
