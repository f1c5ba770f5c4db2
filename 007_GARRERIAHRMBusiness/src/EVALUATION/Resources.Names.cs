// Names that Hr_Emp_Kpi_New.5.cs read as Resources.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Resources
	{
		public const string AndCandidatesPositionId = "AndCandidatesPositionId";
		public const string AndDayEnd = "AndDayEnd";
		public const string AndEmployeeId = "AndEmployeeId";
		public const string AndEvaluationType = "AndEvaluationType";
		public const string AndPlanorgEnable = "AndPlanorgEnable";
		public const string AndPrKeyPlanDetail = "AndPrKeyPlanDetail";
		public const string AndStatusFrom = "AndStatusFrom";
		public const string CLAU = "CLAU";
		public const string DATX = "DATX";
		public const string DPTNX = "DPTNX";
		public const string DPTNX2 = "DPTNX2";
		public const string DPTNX3 = "DPTNX3";
		public const string DiffStatus = "DiffStatus";
		public const string EMLOY = "EMLOY";
		public const string EMLOY2 = "EMLOY2";
		public const string EMLOY3 = "EMLOY3";
		public const string EnableStr = "EnableStr";
		public const string EndParamSearchFrom = "EndParamSearchFrom";
		public const string EquClosed = "EquClosed";
		public const string EvaluationTypeId = "EvaluationTypeId";
		public const string EvaluationTypeKey = "EvaluationTypeKey";
		public const string FromKpiCopy = "FromKpiCopy";
		public const string IsDraft = "IsDraft";
		public const string IsNotShowByStep = "IsNotShowByStep";
		public const string IsShowByStep = "IsShowByStep";
		public const string IsWithDraw = "IsWithDraw";
		public const string ListSeparator = "ListSeparator";
		public const string MANAGER = "MANAGER";
		public const string NewScore = "NewScore";
		public const string NewScoreEmployee = "NewScoreEmployee";
		public const string NewScoreEnd = "NewScoreEnd";
		public const string NotReview = "NotReview";
		public const string PlanOrganization = "PlanOrganization";
		public const string Recurrent = "Recurrent";
		public const string SQuote = "SQuote";
		public const string SQuoteClosed = "SQuoteClosed";
		public const string SelectListFormat = "SelectListFormat";
		public const string SelectListFormat_Kpi = "SelectListFormat_Kpi";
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
