// Names that Hr_Employee_Sign.cs reads as SecEmployeeCol.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SecEmployeeCol
    {
        public const string EMPLOYEE_EMAIL = "EMPLOYEE_EMAIL";
    }
}
