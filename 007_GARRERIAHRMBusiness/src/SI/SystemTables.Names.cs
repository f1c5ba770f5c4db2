// Names that Si_Employee_Insurance.cs read as SystemTables.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class SystemTables
    {
        public static class HRMS
        {
            public const string DM_COE_GRP_SAL = "DM_COE_GRP_SAL";
            public const string DM_INSURANCE = "DM_INSURANCE";
            public const string DM_INSURANCE_IND = "DM_INSURANCE_IND";
            public const string DM_INS_REASON_TYPE = "DM_INS_REASON_TYPE";
            public const string DM_SI_COEFFICIENT = "DM_SI_COEFFICIENT";
            public const string EMPLOYEE_INFO = "EMPLOYEE_INFO";
            public const string SI_EMPLOYEE_DATE_ADJUST = "SI_EMPLOYEE_DATE_ADJUST";
            public const string SI_EMPLOYEE_INSURANCE = "SI_EMPLOYEE_INSURANCE";
            public const string SI_INS_PERIOD = "SI_INS_PERIOD";
            public const string SI_ORGANIZATION = "SI_ORGANIZATION";
        }
        public static class SystemTableNames
        {
            public static class BASE
            {
                public const string ASSEMBLY_DATABASE_NAME = "ASSEMBLY_DATABASE_NAME";
            }
            public static class HRMS
            {
                public const string DM_INSURANCE = "DM_INSURANCE";
            }
        }
    }
}
