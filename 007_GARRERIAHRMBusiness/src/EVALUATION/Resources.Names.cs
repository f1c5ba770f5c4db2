// Names that Hr_Emp_Kpi_New.LoadData.cs read as Resources.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Resources
	{
		public const string EnableStr = "EnableStr";
		public const string EvaluationTypeKey = "EvaluationTypeKey";
		public const string ListSeparator = "ListSeparator";
		public const string PlanOrganization = "PlanOrganization";
		public const string Recurrent = "Recurrent";
		public const string SqlDateRangeEnd = "";
		public const string SqlEditDayFilter = "";
		public const string SqlEditDayFilterEnd = "";
		public const string SqlEvaluationTypeCase = "";
		public const string SqlEvaluationTypeThen = "";
		public const string SqlEvaluationTypeWhenSudden = "";
		public const string SqlEvaluationTypeWhenTopic = "";
		public const string SqlGridHROther = "";
		public const string SqlGridStaff = "";
		public const string SqlGridStaffPlan = "";
		public const string SqlGridStaffPlanDetail = "";
		public const string SqlGridStaffPlanDetailEnd = "";
		public const string SqlKpiStatusStart = "";
		public const string SqlListByPlan = "";
		public const string SqlListByPlanEnd = "";
		public const string SqlListByPlanOne = "";
		public const string SqlListByPlanOneEnd = "";
		public const string SqlOrganizationIn = "";
		public const string SqlOrganizationInEnd = "";
		public const string SqlPlanOther = "";
		public const string SqlRecStatusCase = "";
		public const string SqlRecStatusWhen = "";
		public const string SqlStatusEnd = "";
		public const string SqlStatusFilter = "";
		public const string SqlStatusThen = "";
		public const string SqlStatusWhen = "";
		public const string SqlWhereAndAnd = "";
		public const string SqlWhereAndAndParam = "";
		public const string Sudden = "Sudden";
		public const string TopId = "TopId";
		public const string Topic = "Topic";
	}
}
