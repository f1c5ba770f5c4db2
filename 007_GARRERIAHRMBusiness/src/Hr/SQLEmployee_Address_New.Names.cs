// Names that Hr_Employee_Address_New.cs reads as SQLEmployee_Address_New.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SQLEmployee_Address_New
    {
        public const string SELECT_HR_EMPLOYEE_ADDRESS_NEW = "";
        public const string SELECT_HR_EMPLOYEE_ADDRESS_NEW_EMPTY = "";
    }
}
