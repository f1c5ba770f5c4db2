// Names that Hr_Employee_Leave_About_Web.CheckSabbaticalNew.cs reads as HrEmployee.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrEmployee
    {
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
    }
}
