// Names that Job_Transaction.SycnMsgAndAddChecked.cs (CheckStatusCondition) reads as TableNames.X: the steps that are table names.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class TableNames
	{
		public const string Life_JobOffer = "Life_JobOffer";
		public const string Life_JobOfferEmp = "Life_JobOfferEmp";
		public const string Life_ApprovedJobOffer = "Life_ApprovedJobOffer";
		public const string Life_ApprovedJobOfferEmp = "Life_ApprovedJobOfferEmp";
		public const string HRMT_CandidateActivitiesRequest = "HRMT_CandidateActivitiesRequest";
		public const string Life_ManPowerBudgetApprove = "Life_ManPowerBudgetApprove";
		public const string Life_ExpenseRequest = "Life_ExpenseRequest";
	}
}
