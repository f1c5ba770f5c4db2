// Names that Job_Tran_Config_Employee_Step.GetManager_2.cs read as SQLCollection.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class SQLCollection
	{
		public static class CallProcedure
		{
			public const string PROD_Hr_Tran_Leave_Roster_Shift_Project_Records_SO = "PROD_Hr_Tran_Leave_Roster_Shift_Project_Records_SO";
			public const string PROD_Job_Tran_Config_Employee_Step_DepartmentLines = "PROD_Job_Tran_Config_Employee_Step_DepartmentLines";
		}
		public static class Employee
		{
			public const string Employee_Select = "Employee_Select";
			public const string Employee_SelectDepartment_IsLeader = "Employee_SelectDepartment_IsLeader";
			public const string Employee_Select_ByIds = "Employee_Select_ByIds";
			public const string Employee_Select_HrPosition = "Employee_Select_HrPosition";
		}
	}
}
