// Names that Job_Tran_Step.GetDmStep.cs read as StepFlowConstants.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class StepFlowConstants
	{
		public const string CODE = "CODE";
		public const string STATUS_CODE = "STATUS_CODE";
		public const string SUMTIME = "SUMTIME";
	}
}
