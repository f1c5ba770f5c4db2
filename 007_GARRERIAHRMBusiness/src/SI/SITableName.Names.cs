// Names that Si_Ins_Employee_V1.cs read as SITableName.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class SITableName
    {
        public const string SI_CLASS_INS_TABLE = "SI_CLASS_INS_TABLE";
        public const string SI_GOV_INSURANCE_V3_TABLE = "SI_GOV_INSURANCE_V3_TABLE";
        public const string SI_INS_EMPLOYEE_V1_ADD_NEW = "SI_INS_EMPLOYEE_V1_ADD_NEW";
        public const string SI_INS_EMPLOYEE_V1_ADD_NEW_2 = "SI_INS_EMPLOYEE_V1_ADD_NEW_2";
        public const string SI_INS_EMPLOYEE_V1_ADD_NEW_3 = "SI_INS_EMPLOYEE_V1_ADD_NEW_3";
        public const string SI_INS_EMPLOYEE_V1_ADD_NEW_4 = "SI_INS_EMPLOYEE_V1_ADD_NEW_4";
        public const string SI_INS_EMPLOYEE_V1_ADD_NEW_5 = "SI_INS_EMPLOYEE_V1_ADD_NEW_5";
        public const string SI_INS_EMPLOYEE_V1_ADJ_1 = "SI_INS_EMPLOYEE_V1_ADJ_1";
        public const string SI_INS_EMPLOYEE_V1_ADJ_2 = "SI_INS_EMPLOYEE_V1_ADJ_2";
        public const string SI_INS_EMPLOYEE_V1_ADJ_3 = "SI_INS_EMPLOYEE_V1_ADJ_3";
        public const string SI_INS_EMPLOYEE_V1_ADJ_4 = "SI_INS_EMPLOYEE_V1_ADJ_4";
        public const string SI_INS_EMPLOYEE_V1_ADJ_5 = "SI_INS_EMPLOYEE_V1_ADJ_5";
        public const string SI_INS_EMPLOYEE_V1_ADJ_6 = "SI_INS_EMPLOYEE_V1_ADJ_6";
        public const string SI_INS_EMPLOYEE_V1_ADJ_7 = "SI_INS_EMPLOYEE_V1_ADJ_7";
        public const string SI_INS_EMPLOYEE_V1_ADJ_8 = "SI_INS_EMPLOYEE_V1_ADJ_8";
        public const string SI_INS_EMPLOYEE_V1_CHANGE_TABLE = "SI_INS_EMPLOYEE_V1_CHANGE_TABLE";
        public const string SI_INS_EMPLOYEE_V1_COLUMN_TABLE = "SI_INS_EMPLOYEE_V1_COLUMN_TABLE";
        public const string SI_INS_EMPLOYEE_V1_ON_TA_V3_5 = "SI_INS_EMPLOYEE_V1_ON_TA_V3_5";
        public const string SI_INS_EMPLOYEE_V1_ON_TM_TA_V3_1 = "SI_INS_EMPLOYEE_V1_ON_TM_TA_V3_1";
        public const string SI_INS_EMPLOYEE_V1_OTHER_CUST = "SI_INS_EMPLOYEE_V1_OTHER_CUST";
        public const string SI_INS_EMPLOYEE_V1_OTHER_CUST_PERIOD_ID = "SI_INS_EMPLOYEE_V1_OTHER_CUST_PERIOD_ID";
        public const string SI_INS_EMPLOYEE_V1_SCHEMA_SQL = "";
        public const string SI_INS_EMPLOYEE_V1_SELECT = "";
        public const string SI_INS_EMPLOYEE_V1_SELECT_END = "";
        public const string SI_INS_EMPLOYEE_V1_TABLE = "SI_INS_EMPLOYEE_V1_TABLE";
        public const string SI_INS_EMPLOYEE_V1_TA_V3_4 = "SI_INS_EMPLOYEE_V1_TA_V3_4";
        public const string SI_INS_EMPLOYEE_V1_TA_V3_5 = "SI_INS_EMPLOYEE_V1_TA_V3_5";
        public const string SI_INS_EMPLOYEE_V1_TM_TA_V3_1 = "SI_INS_EMPLOYEE_V1_TM_TA_V3_1";
        public const string SI_INS_EMPLOYEE_V1_TM_TA_V3_2 = "SI_INS_EMPLOYEE_V1_TM_TA_V3_2";
        public const string SI_INS_EMPLOYEE_V1_WHERE_IMPORT = "";
        public const string SI_WAGE_RANK_TABLE = "SI_WAGE_RANK_TABLE";
    }
}
