// Names that Hr_Employee_Contract_Appendix_View.cs reads as CommonTables.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CommonTables
    {
        public const string IDX = "IDX";
        public const string PR_PAYROLL_ITEM = "PR_PAYROLL_ITEM";
    }
}
