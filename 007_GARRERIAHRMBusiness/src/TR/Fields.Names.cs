// Names that Job_Planning.cs read as Fields.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Fields
	{
		public const string ACTUAL_END = "ACTUAL_END";
		public const string ACTUAL_START = "ACTUAL_START";
		public const string ACTUAL_TOTAL = "ACTUAL_TOTAL";
		public const string CODE = "CODE";
		public const string DELAY_DAY = "DELAY_DAY";
		public const string END = "END";
		public const string END_ACTUAL = "END_ACTUAL";
		public const string END_DAY = "END_DAY";
		public const string END_DELAY = "END_DELAY";
		public const string ID = "ID";
		public const string JOB_PLANNING_EXCLUDED_FIELDS = "JOB_PLANNING_EXCLUDED_FIELDS";
		public const string LEVEL_PREFIX = "LEVEL_PREFIX";
		public const string NAME = "NAME";
		public const string NODE_CODE = "NODE_CODE";
		public const string ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string PHASE_ID = "PHASE_ID";
		public const string PROJECT_ID = "PROJECT_ID";
		public const string PROJECT_WORK_PHASE_ID = "PROJECT_WORK_PHASE_ID";
		public const string PROJECT_WORK_PLAN_NODE_ID = "PROJECT_WORK_PLAN_NODE_ID";
		public const string PR_KEY = "PR_KEY";
		public const string START = "START";
		public const string START_ACTUAL = "START_ACTUAL";
		public const string START_DAY = "START_DAY";
		public const string TOTAL = "TOTAL";
		public const string TR_BOQ_ITEM_ID = "TR_BOQ_ITEM_ID";
	}
}
