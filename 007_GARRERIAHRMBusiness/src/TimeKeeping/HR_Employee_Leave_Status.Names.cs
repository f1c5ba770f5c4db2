// Names that Hr_Time_Work_Tmp.LeaveDiligenceLock.cs, Hr_Time_Work_V3.StatusAndLeaveIds.cs read as HR_Employee_Leave_Status.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HR_Employee_Leave_Status
    {
        public const bool OK = false;
    }
}
