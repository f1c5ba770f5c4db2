// Function names that Hr_Employee_Health.cs writes to the log as Function.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Function
    {
        public const string HR_EMPLOYEE_HEALTH = "HR_EMPLOYEE_HEALTH";
    }
}
