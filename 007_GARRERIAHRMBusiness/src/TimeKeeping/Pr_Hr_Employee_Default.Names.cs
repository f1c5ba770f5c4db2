// Names that Hr_Employee_Situation_Month.cs read as Pr_Hr_Employee_Default.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Pr_Hr_Employee_Default
    {
        public const string CP_DAYOFF_LEAVEDAY_STATUS_OK = "CP_DAYOFF_LEAVEDAY_STATUS_OK";
    }
}
