// Names that Hr_Plan_OverTime_New.LoadDataByOrg_API.cs, Hr_Plan_OverTime_New.AddNewAndSetManager.cs, Hr_Plan_OverTime_New.LoadDataByOrg.cs read as Hr_Plan_OverTime.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Plan_OverTime
    {
        public const string Create_Org_Id = "Create_Org_Id";
        public const string Create_User = "Create_User";
        public const string Employee_Id = "Employee_Id";
        public const string Group_Position_Id = "Group_Position_Id";
        public const string INFO = "INFO";
        public const string Job_Tran_Id = "Job_Tran_Id";
        public const string ListPrKey = "ListPrKey";
        public const string Org_Id = "Org_Id";
        public const string Organization_Id = "Organization_Id";
        public const string Position_Id = "Position_Id";
        public const string SQL_Select_WaitApproval = "";
        public const string Single_Employee_Id = "Single_Employee_Id";
        public const string Status = "Status";
        public const string Step = "Step";
        public const string Step_Employee_Id = "Step_Employee_Id";
        public const string mDay = "mDay";
        public const string tableName = "tableName";
    }
}
