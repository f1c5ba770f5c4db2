// Names that Hr_Employee_Status_Off.cs reads as An_Employee.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class An_Employee
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
