// Names that Hr_Time_Work_V4_Tmp.GetUsp_CalculateHrTimeWorkV4.cs, Hr_Plan_OverTime_New.LoadDataByOrg.cs read as Employee.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Employee
    {
        public const string Employee_Id = "Employee_Id";
        public const string FN_Employee_Id = "FN_Employee_Id";
        public const string FN_Hr_Time_Register_Id = "FN_Hr_Time_Register_Id";
        public const string FN_Hr_Time_Work_Id = "FN_Hr_Time_Work_Id";
        public const string FN_UserName = "FN_UserName";
    }
}
