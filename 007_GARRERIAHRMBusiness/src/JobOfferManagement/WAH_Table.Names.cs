// Names that Job_Tran_Config_Employee_Step.StepPermissions.cs read as WAH_Table.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class WAH_Table
	{
		public const int readorder_EmployeeID = 0;
		public const int readorder_JobTran = 0;
		public const int readorder_JobTranID = 0;
		public const int readorder_PR_Org = 0;
		public const int readorder_TableName = 0;
		public const string readordered = "readordered";
		public const string tbl_HRM_Job_Type_Manager_Step = "tbl_HRM_Job_Type_Manager_Step";
		public const string tbl_HRM_Job_Type_Manager_Step_All = "tbl_HRM_Job_Type_Manager_Step_All";
		public const string tbl_Setting_System_Code_Config_Information = "tbl_Setting_System_Code_Config_Information";
	}
}
