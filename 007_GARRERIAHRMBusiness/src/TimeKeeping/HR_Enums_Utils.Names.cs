// Names that Hr_Time_Work_Tmp.LeaveDiligenceLock.cs read as HR_Enums_Utils.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HR_Enums_Utils
    {
        public const string HR_EMPLOYEE_LEAVE = "HR_EMPLOYEE_LEAVE";
        public const string HR_EMPLOYEE_LEAVE_TIME = "HR_EMPLOYEE_LEAVE_TIME";
    }
}
