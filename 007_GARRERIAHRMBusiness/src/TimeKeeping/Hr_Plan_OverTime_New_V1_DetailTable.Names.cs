// Names that Hr_Plan_OverTime_New_V1_Detail.cs read as Hr_Plan_OverTime_New_V1_DetailTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Plan_OverTime_New_V1_DetailTable
    {
        public const string Abstract = "Abstract";
        public const string Account_Manager = "Account_Manager";
        public const string Approve_Flag = "Approve_Flag";
        public const string Assign_Flag = "Assign_Flag";
        public const string Block_ID = "Block_ID";
        public const string Config_Employee_Name = "Config_Employee_Name";
        public const string Cost_Center_ID = "Cost_Center_ID";
        public const string Create_Date = "Create_Date";
        public const string Create_Flag = "Create_Flag";
        public const string Create_User = "Create_User";
        public const string Delete_Flag = "";
        public const string Edit_Flag = "Edit_Flag";
        public const string Employee_ID = "Employee_ID";
        public const string Job_Tran_Id = "Job_Tran_Id";
        public const string Job_Tran_Status = "Job_Tran_Status";
        public const string Last_Update = "";
        public const string Manager_ID = "Manager_ID";
        public const string Manager_Name = "Manager_Name";
        public const string Month = "Month";
        public const string Over_Time_Date = "Over_Time_Date";
        public const string Over_Time_Group = "Over_Time_Group";
        public const string Over_Time_Hours = "Over_Time_Hours";
        public const string Plan_Personnel_ID = "Plan_Personnel_ID";
        public const string Pr_Job_Id = "Pr_Job_Id";
        public const string Pr_Key = "Pr_Key";
        public const string Pr_Org_Id = "Pr_Org_Id";
        public const string Reason_Description = "Reason_Description";
        public const string Status = "Status";
        public const string Status_Desc = "Status_Desc";
        public const string Sub_Manager_ID = "Sub_Manager_ID";
        public const string Sub_Manager_Name = "Sub_Manager_Name";
        public const string Taken_Hours = "Taken_Hours";
        public const string Total_Hours = "Total_Hours";
        public const string UnApprove_Flag = "UnApprove_Flag";
        public const string Year = "Year";
        public const string _ = "_";
        public const string cb_is_checked = "cb_is_checked";
    }
}
