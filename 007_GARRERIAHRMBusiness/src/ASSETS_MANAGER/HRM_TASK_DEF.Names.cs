// Names that Hr_Tech_Inspect_Assets.RecordsAndCheckItems.cs read as HRM_TASK_DEF.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class HRM_TASK_DEF
	{
		public const string CHECK_INTERVAL_ID = "CHECK_INTERVAL_ID";
		public const string TABLE_NAME = "HRM_TASK_DEF";
	}
}
