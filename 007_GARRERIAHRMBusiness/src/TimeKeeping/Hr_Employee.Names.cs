// Names that Hr_Time_Work_V4.UpdateAndLoadData.cs, Hr_Time_Work_Manual_Ration.cs, Hr_Time_Work_V4_Tmp.ForUpdateEmloyee.cs ... read as Hr_Employee.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Employee
    {
        public const string COL_Is_Deleted = "";
        public const string COL_Is_Probationary = "COL_Is_Probationary";
        public const string EMPLOYEE_STATUS = "EMPLOYEE_STATUS";
        public const string HR_EMPLOYEE_ID = "HR_EMPLOYEE_ID";
        public const string MESSAGE_ERROR_DELETE = "";
        public const string NumberOfShift = "NumberOfShift";
        public const string ShiftToleranceWorkdayEarly = "ShiftToleranceWorkdayEarly";
        public const string ShiftToleranceWorkdayLate = "ShiftToleranceWorkdayLate";
        public const string TABLE_NAME = "TABLE_NAME";
        public const int idx = 0;
        public const string mc_EmployeeId = "mc_EmployeeId";
        public const string mc_ID = "mc_ID";
        public const string mc_TableName = "mc_TableName";
    }
}
