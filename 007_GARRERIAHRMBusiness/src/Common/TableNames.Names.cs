// Names that Bi_Data_V2.Mes_Performance_Emp_V3.cs reads as TableNames.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class TableNames
    {
        public const string DMContractType = "DMContractType";
        public const string HR_EMPLOYEE_TEMP_IMPORT_TABLE = "HR_EMPLOYEE_TEMP_IMPORT_TABLE";
        public const string HR_SALARY_LEVEL_TABLE = "HR_SALARY_LEVEL_TABLE";
        public const string NH_HR_CONTRACT = "NH_HR_CONTRACT";
        public const string NH_ORGANIZATION_DEPARTMENT = "NH_ORGANIZATION_DEPARTMENT";
        public const string NV_HR_CONTRACT_TEMPLATE = "NV_HR_CONTRACT_TEMPLATE";
        public const string NV_HR_CONTRACT_TYPE = "NV_HR_CONTRACT_TYPE";
        public const string NV_HR_EMPLOYEE_CONTRACT_TEMP_NEW = "NV_HR_EMPLOYEE_CONTRACT_TEMP_NEW";
        public const string NV_HR_ORGANIZATION = "NV_HR_ORGANIZATION";
        public const string RECORDEDITTEMP = "RECORDEDITTEMP";
        public const string dg_device = "dg_device";
        public const string dg_device_organization = "dg_device_organization";
        public const string dg_shift_work = "dg_shift_work";
        public const string hr_identity = "hr_identity";
        public const string hr_organization_charts = "hr_organization_charts";

        internal static class GARRERIA
        {
            public const string CON_INT03 = "CON_INT03";
            public const string LANG_CODE = "LANG_CODE";
            public const string LANG_COLUMN = "LANG_COLUMN";
            public const string LANG_LANGUAGE_NAME = "LANG_LANGUAGE_NAME";
            public const string LANG_WORD_DATA = "LANG_WORD_DATA";
            public const string PER_CLASS_NAME = "PER_CLASS_NAME";
            public const string PER_CODE = "PER_CODE";
            public const string PER_POINT = "PER_POINT";
            public const string PER_PROPERTY_NAME = "PER_PROPERTY_NAME";
            public const string PER_YEAR = "PER_YEAR";
            public const string TABLE_LANGUAGE = "TABLE_LANGUAGE";
        }

        internal static class HRM
        {
            public const string XWDCD_MARK = "XWDCD_MARK";
            public const string XWDCD_MARK_TOP_EMP = "XWDCD_MARK_TOP_EMP";
        }
    }
}
