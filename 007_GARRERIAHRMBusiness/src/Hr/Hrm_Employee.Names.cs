// The table name that Crm_Customer_Support.cs reads as GARRERIA.HRMBusiness.HR.Hrm_Employee.TABLE.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hrm_Employee
    {
        public const string TABLE = "Hrm_Employee";
    }
}
