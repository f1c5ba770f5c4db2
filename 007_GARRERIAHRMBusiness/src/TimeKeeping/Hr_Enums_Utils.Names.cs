// Names that Hr_Time_Work_Tmp.LeaveDiligenceLock.cs read as Hr_Enums_Utils.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Enums_Utils
    {
        public const string HR_EMPLOYEE_LEAVE = "HR_EMPLOYEE_LEAVE";
        public const string HR_EMPLOYEE_LEAVE_TIME = "HR_EMPLOYEE_LEAVE_TIME";
        public const string HR_SHIFT_CODE = "HR_SHIFT_CODE";
    }
}
