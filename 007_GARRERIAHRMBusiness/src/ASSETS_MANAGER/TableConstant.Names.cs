// Names that Asm_MT_Crash_Report.cs read as TableConstant.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class TableConstant
	{
		public const string Approved_Id = "Approved_Id";
		public const string Asm_Code_Reference = "Asm_Code_Reference";
		public const string Asset_Tag = "Asset_Tag";
		public const string Assets_Id = "Assets_Id";
		public const string Code = "Code";
		public const string Create_Id = "Create_Id";
		public const string Employee_Id = "Employee_Id";
		public const string End_Date = "End_Date";
		public const string Entry_Date = "Entry_Date";
		public const string Id_Num = "Id_Num";
		public const string Job_Tran_Config_Employee_Step = "Job_Tran_Config_Employee_Step";
		public const string Job_Tran_Id = "Job_Tran_Id";
		public const string Job_Tran_Status_Id = "Job_Tran_Status_Id";
		public const string Name = "Name";
		public const string Note = "Note";
		public const string Pr_Econtract_Common = "Pr_Econtract_Common";
		public const string Pr_Econtract_Common_Detail = "Pr_Econtract_Common_Detail";
		public const string Pr_Hr_Decision = "Pr_Hr_Decision";
		public const string Pr_Hr_Employee_Info = "Pr_Hr_Employee_Info";
		public const string Pr_Hr_Job_Grade = "Pr_Hr_Job_Grade";
		public const string Pr_Hr_Job_Title = "Pr_Hr_Job_Title";
		public const string Pr_Hr_Leave_Excess_Policy = "Pr_Hr_Leave_Excess_Policy";
		public const string Pr_Key = "Pr_Key";
		public const string Reject_Noti = "Reject_Noti";
		public const string Start_Date = "Start_Date";
		public const string Status = "Status";
		public const string Status_Name = "Status_Name";
		public const string Step_Config_Id = "Step_Config_Id";
		public const string Step_Employee_Id = "Step_Employee_Id";
		public const string Update_Id = "Update_Id";
	}
}
