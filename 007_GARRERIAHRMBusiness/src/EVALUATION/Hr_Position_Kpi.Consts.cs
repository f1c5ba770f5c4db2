// Members that Hr_Position_Kpi reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_Position_Kpi
	{
		public const string FLD_APPROVED_USER_ID = "FLD_APPROVED_USER_ID";
		public const string FLD_CHECKED_USER_ID = "FLD_CHECKED_USER_ID";
		public const string FLD_CHUC_DANH = "FLD_CHUC_DANH";
		public const string FLD_CREATED_USER_ID = "FLD_CREATED_USER_ID";
		public const string FLD_DATA_SOURCE_CHILD_KEY = "FLD_DATA_SOURCE_CHILD_KEY";
		public const string FLD_DATA_SOURCE_ID = "FLD_DATA_SOURCE_ID";
		public const string FLD_DATA_SOURCE_MASTER_KEY = "FLD_DATA_SOURCE_MASTER_KEY";
		public const string FLD_DAY_END = "FLD_DAY_END";
		public const string FLD_DAY_START = "FLD_DAY_START";
		public const string FLD_EVALUATION_FG_ID = "FLD_EVALUATION_FG_ID";
		public const string FLD_EVALUATION_PERIOD_ID = "FLD_EVALUATION_PERIOD_ID";
		public const string FLD_EVALUATION_TYPE_ID = "FLD_EVALUATION_TYPE_ID";
		public const string FLD_GROUP_ID = "FLD_GROUP_ID";
		public const string FLD_LEVEL_ID = "FLD_LEVEL_ID";
		public const string FLD_LINE_ID = "FLD_LINE_ID";
		public const string FLD_LOC = "FLD_LOC";
		public const string FLD_MM = "FLD_MM";
		public const string FLD_MODIFIED_USER_ID = "FLD_MODIFIED_USER_ID";
		public const string FLD_NGOAI_NGU = "FLD_NGOAI_NGU";
		public const string FLD_NOTE = "FLD_NOTE";
		public const string FLD_ORDER_DATE = "FLD_ORDER_DATE";
		public const string FLD_ORDER_INDEX = "FLD_ORDER_INDEX";
		public const string FLD_PARENT_PR_KEY = "FLD_PARENT_PR_KEY";
		public const string FLD_POSITION_ID = "FLD_POSITION_ID";
		public const string FLD_PR_KEY = "FLD_PR_KEY";
		public const string FLD_REVIEWED_USER_ID = "FLD_REVIEWED_USER_ID";
		public const string FLD_SETUP_VERSION = "FLD_SETUP_VERSION";
		public const string FLD_SHARE_DATA_ID = "FLD_SHARE_DATA_ID";
		public const string FLD_SHARE_TYPE_ID = "FLD_SHARE_TYPE_ID";
		public const string FLD_STATUS = "FLD_STATUS";
		public const string FLD_TEN_VI_TRI = "FLD_TEN_VI_TRI";
		public const string FLD_TIN_HOC = "FLD_TIN_HOC";
		public const string FLD_VALUE1 = "FLD_VALUE1";
		public const string FLD_VALUE2 = "FLD_VALUE2";
		public const string FLD_VALUE3 = "FLD_VALUE3";
		public const string FLD_VALUE4 = "FLD_VALUE4";
		public const string FLD_VALUE5 = "FLD_VALUE5";
		public const string FLD_VALUE6 = "FLD_VALUE6";
		public const string FLD_VUA_TRINH_DO = "FLD_VUA_TRINH_DO";
		public const string FLD_WORK_PLACE = "FLD_WORK_PLACE";
		public const string FLD_WORK_SCALE = "FLD_WORK_SCALE";
		public const string FLD_YEU_CAU_HOC_THEM = "FLD_YEU_CAU_HOC_THEM";
	}
}
