// Names that Hr_Employee_Appendix_Step.cs reads as SQLServerTable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SQLServerTable
    {
        public const string DM_HR_EMPLOYEE_STAFF = "DM_HR_EMPLOYEE_STAFF";
        public const string Hr_Employee_Appendix = "Hr_Employee_Appendix";
    }
}
