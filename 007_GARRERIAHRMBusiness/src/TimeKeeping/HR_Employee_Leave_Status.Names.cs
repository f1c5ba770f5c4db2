// Names that Hr_Time_Work_Tmp.17.cs, Hr_Time_Work_V3.18.cs read as HR_Employee_Leave_Status.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HR_Employee_Leave_Status
    {
        public const bool OK = false;
    }
}
