// Names that Hr_Employee_Contract_Appendix_View.cs reads as CommonVars.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CommonVars
    {
        public const string ALL_ORGANIZATION_ID = "ALL_ORGANIZATION_ID";
        public const string BASIC_SALARY_ID = "BASIC_SALARY_ID";
        public const string SQL_WHERE = "";
    }
}
