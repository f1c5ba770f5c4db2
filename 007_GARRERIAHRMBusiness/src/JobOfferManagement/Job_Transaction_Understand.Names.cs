// Names that Job_Transaction.EmployeeListsCheckFirst.cs read as Job_Transaction_Understand.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Transaction_Understand
	{
		public static class Keys
		{
			public const string c3rd_pr_organization_id = "c3rd_pr_organization_id";
			public const string iu_employee_id = "iu_employee_id";
			public const string list_emp = "list_emp";
		}
	}
}
