// Names that Hr_Plan_OverTime_New_V1_Detail.cs read as Job_Tran_Employee_TableTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Job_Tran_Employee_TableTable
    {
        public const string Approve_Flag = "Approve_Flag";
        public const string Assign_Flag = "Assign_Flag";
        public const string Create_Flag = "Create_Flag";
        public const string Delete_Flag = "";
        public const string Edit_Flag = "Edit_Flag";
        public const string Employee_ID = "Employee_ID";
        public const string Status = "Status";
        public const string Status_Desc = "Status_Desc";
        public const string UnApprove_Flag = "UnApprove_Flag";
        public const string _ = "_";
    }
}
