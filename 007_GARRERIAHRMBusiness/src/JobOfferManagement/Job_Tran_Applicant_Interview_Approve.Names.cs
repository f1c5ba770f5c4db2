// Names that Job_Tran_Config_Employee_Step.GetDataInformation.cs read as Job_Tran_Applicant_Interview_Approve.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Tran_Applicant_Interview_Approve
	{
		public const string TABLE_NAME = "Job_Tran_Applicant_Interview_Approve";
	}
}
