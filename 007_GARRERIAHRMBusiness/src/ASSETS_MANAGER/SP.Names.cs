// Names that Hr_Tech_Inspect_Assets.GetAssetByInputMonth.cs read as SP.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class SP
	{
		public static class HRM_SP_001
		{
			public const string Select = "";
			public const string SelectCount_INPUT_Week_Day = "SelectCount_INPUT_Week_Day";
			public const string SelectCount_INPUT_Week_Group = "SelectCount_INPUT_Week_Group";
			public const string SelectFillter_Block_ID = "SelectFillter_Block_ID";
			public const string SelectFillter_Group_ID = "SelectFillter_Group_ID";
			public const string SelectFillter_Room_ID = "SelectFillter_Room_ID";
			public const string SelectFillter_Status = "SelectFillter_Status";
			public const string SelectFillter_Type_ID = "SelectFillter_Type_ID";
			public const string SelectOrderBy = "SelectOrderBy";
		}
	}
}
