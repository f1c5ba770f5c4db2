// Names that Hr_Employee_Contract_Appendix.cs reads as Core_OrganizationVarList.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Core_OrganizationVarList
    {
        public const string VARC_EMPLOYEE_ID = "VARC_EMPLOYEE_ID";
        public const string VARC_ORGANIZATION_SHORT_NAME = "VARC_ORGANIZATION_SHORT_NAME";
        public const string VARN_ID = "VARN_ID";
    }
}
