// Names that Job_Transaction.EmployeeListsCheckFirst.cs read as Dm_Category_List.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Dm_Category_List
	{
		public static class KeyJson
		{
			public const string job_tran_id = "job_tran_id";
		}
		public static class Keys
		{
			public const string pr_organization_id = "pr_organization_id";
		}
	}
}
