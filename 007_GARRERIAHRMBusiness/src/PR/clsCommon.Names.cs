// Names that Pr_Employee_Salary_NS.CreateTimeSheet_NS.cs read as clsCommon.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class clsCommon
    {
        public const string Branch_ID = "Branch_ID";
        public const string Day_End = "Day_End";
        public const string Day_Start = "Day_Start";
        public const string Em_Attendance_Number = "Em_Attendance_Number";
        public const string Em_Code = "Em_Code";
        public const string Em_Group = "Em_Group";
        public const string Em_Status = "Em_Status";
        public const string Organization_ID = "Organization_ID";
        public const string Pr_Employee_Timesheet_DT_ID = "Pr_Employee_Timesheet_DT_ID";
        public const string SysUpdated = "";
        public const string Time = "Time";
    }
}
