// Names that Hr_Employee_Leave_About_New.CheckSabbaticalNew.cs reads as GARRERIA.HRMBusiness.Time.X.
namespace GARRERIA.HRMBusiness
{
    internal static class Time
    {
        internal static class Hr_Timesheet_Leave_Constants
        {
            public const string _DM_HR_LEAVE_REASON = "_DM_HR_LEAVE_REASON";
        }
    }
}
