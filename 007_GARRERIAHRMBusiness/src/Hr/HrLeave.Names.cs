// Names that Hr_Employee_Leave_About_Web.CheckSabbaticalNew.cs reads as HrLeave.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrLeave
    {
        public const string DATE_LEAVE = "DATE_LEAVE";
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
    }
}
