// Names that Hr_Employee_Status.cs reads as Hr_Employee_Column.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Column
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_STATUS_ID = "EMPLOYEE_STATUS_ID";
    }
}
