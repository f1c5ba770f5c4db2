// Names that Hr_recruitment_request_new.cs read as Job_Step.X.Y.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Job_Step
	{
		public const string DM_APPROVER = "DM_APPROVER";
		public const string DM_CHECKER = "DM_CHECKER";
	}
}
