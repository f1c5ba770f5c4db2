// Names that Job_Transaction.EmployeeListsCheckFirst.cs read as DefineKeyJson.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class DefineKeyJson
	{
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string IS_TYPE_IMPLIMENT = "IS_TYPE_IMPLIMENT";
		public const string PR_EMPLOYEE_IDS_LIST_EMP = "PR_EMPLOYEE_IDS_LIST_EMP";
		public const string PR_ORGANIZATION_ID_LIST_EMP = "PR_ORGANIZATION_ID_LIST_EMP";
		public const string TYPE_IMPLEMENT = "TYPE_IMPLEMENT";
	}
}
