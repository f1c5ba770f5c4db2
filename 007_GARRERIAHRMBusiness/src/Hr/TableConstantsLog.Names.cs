// Names that Hr_Employee_History.cs reads as TableConstantsLog.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TableConstantsLog
    {
        public const string HR_EMPLOYEE_HISTORY = "HR_EMPLOYEE_HISTORY";
    }
}
