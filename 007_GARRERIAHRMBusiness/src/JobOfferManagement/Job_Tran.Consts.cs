// Names that As_Asset_Warranty.cs, Job_Tran_Step.LoadDataAndManage.cs read as Job_Tran.X.Y.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Job_Tran
	{
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string PER_GEN = "PER_GEN";
	}
}
