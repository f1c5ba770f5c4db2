// Names that Job_Planning.cs read as Tables.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Tables
	{
		public const string PROJECT_HIERARCHY_LEVEL = "PROJECT_HIERARCHY_LEVEL";
		public const string PROJECT_WORK_PLAN = "PROJECT_WORK_PLAN";
		public const string PROJECT_WORK_PLAN_NODE = "PROJECT_WORK_PLAN_NODE";
		public const string TR_BOQ_ITEM = "TR_BOQ_ITEM";
	}
}
