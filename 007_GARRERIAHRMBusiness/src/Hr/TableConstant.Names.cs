// Names that Hr_Employee_History.cs reads as TableConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TableConstant
    {
        public const string HR_EMPLOYEE_HISTORY = "HR_EMPLOYEE_HISTORY";
    }
}
