// Names that Job_Tran_Config_Employee_Step.GetDataInformation.cs read as Job_Tran_Applicant_Referrer.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Tran_Applicant_Referrer
	{
		public const string TABLE_NAME = "Job_Tran_Applicant_Referrer";
	}
}
