// Names that Hr_Employee_Contract_Appendix_View.cs reads as Hr_Fields.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Fields
    {
        public const string BANK_ACCOUNT = "BANK_ACCOUNT";
        public const string BANK_ACCOUNT_TYPE = "BANK_ACCOUNT_TYPE";
        public const string BANK_ACC_CUSTOMER_NAME = "BANK_ACC_CUSTOMER_NAME";
        public const string BANK_NAME = "BANK_NAME";
        public const string BANK_TAXCODE = "BANK_TAXCODE";
        public const string BRANCH_ID = "BRANCH_ID";
        public const string BROKER_ID = "BROKER_ID";
        public const string CLASSIFICATION_ID = "CLASSIFICATION_ID";
        public const string CODE = "CODE";
        public const string COL_CONTRACT_CHANGE_TYPE_ID = "CONTRACT_CHANGE_TYPE_ID";
        public const string COL_CONTRACT_FILE = "CONTRACT_FILE";
        public const string COL_COST_CENTER_ID = "COST_CENTER_ID";
        public const string CONTRACT_COUNT_NORMALLY = "CONTRACT_COUNT_NORMALLY";
        public const string CONTRACT_ID = "CONTRACT_ID";
        public const string CONTRACT_SIGN_BY = "CONTRACT_SIGN_BY";
        public const string CONTRACT_SIGN_DATE = "CONTRACT_SIGN_DATE";
        public const string CONTRACT_SIGN_STATUS_ID = "CONTRACT_SIGN_STATUS_ID";
        public const string CONTRACT_START_DATE = "CONTRACT_START_DATE";
        public const string CONTRACT_TERM_DATE = "CONTRACT_TERM_DATE";
        public const string CONTRACT_TYPE_ID = "CONTRACT_TYPE_ID";
        public const string CURRENCY_ID = "CURRENCY_ID";
        public const string DEFAULT_ROLE_ID = "DEFAULT_ROLE_ID";
        public const string DEPARTMENT_ID = "DEPARTMENT_ID";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string EMP_ID = "EMP_ID";
        public const string EMP_STATUS_ID = "EMP_STATUS_ID";
        public const string EMP_TYPE_ID = "EMP_TYPE_ID";
        public const string FILED_OF_WORK = "FILED_OF_WORK";
        public const string FUNCTION_ID = "FUNCTION_ID";
        public const string GI_COL_FIRST_NAME = "GI_COL_FIRST_NAME";
        public const string GI_COL_GENDER = "GI_COL_GENDER";
        public const string GI_COL_LAST_NAME = "GI_COL_LAST_NAME";
        public const string GI_COL_MIDLE_NAME = "GI_COL_MIDLE_NAME";
        public const string ID = "ID";
        public const string INSURANCE_SALARY_ID = "INSURANCE_SALARY_ID";
        public const string JOB_TITLE_ID = "JOB_TITLE_ID";
        public const string MANAGE_ALLOWANCE = "MANAGE_ALLOWANCE";
        public const string MEAL_ALLOWANCE = "MEAL_ALLOWANCE";
        public const string NAME = "NAME";
        public const string NUMBER_OF_MONTH = "NUMBER_OF_MONTH";
        public const string ORG_STRUCTURE_ID = "ORG_STRUCTURE_ID";
        public const string PERFORMANCE_SALARY_PERCENTAGE = "PERFORMANCE_SALARY_PERCENTAGE";
        public const string PHONE_ALLOWANCE = "PHONE_ALLOWANCE";
        public const string POINT_PAYROLL = "POINT_PAYROLL";
        public const string QUALIFICATION_ID = "QUALIFICATION_ID";
        public const string RESPONSIBLE_ALLOWANCE_AMOUNT = "RESPONSIBLE_ALLOWANCE_AMOUNT";
        public const string SALARY_ALLOWANCE_1 = "SALARY_ALLOWANCE_1";
        public const string SALARY_ALLOWANCE_10 = "SALARY_ALLOWANCE_10";
        public const string SALARY_ALLOWANCE_11 = "SALARY_ALLOWANCE_11";
        public const string SALARY_ALLOWANCE_12 = "SALARY_ALLOWANCE_12";
        public const string SALARY_ALLOWANCE_13 = "SALARY_ALLOWANCE_13";
        public const string SALARY_ALLOWANCE_14 = "SALARY_ALLOWANCE_14";
        public const string SALARY_ALLOWANCE_15 = "SALARY_ALLOWANCE_15";
        public const string SALARY_ALLOWANCE_16 = "SALARY_ALLOWANCE_16";
        public const string SALARY_ALLOWANCE_17 = "SALARY_ALLOWANCE_17";
        public const string SALARY_ALLOWANCE_18 = "SALARY_ALLOWANCE_18";
        public const string SALARY_ALLOWANCE_19 = "SALARY_ALLOWANCE_19";
        public const string SALARY_ALLOWANCE_2 = "SALARY_ALLOWANCE_2";
        public const string SALARY_ALLOWANCE_20 = "SALARY_ALLOWANCE_20";
        public const string SALARY_ALLOWANCE_21 = "SALARY_ALLOWANCE_21";
        public const string SALARY_ALLOWANCE_22 = "SALARY_ALLOWANCE_22";
        public const string SALARY_ALLOWANCE_23 = "SALARY_ALLOWANCE_23";
        public const string SALARY_ALLOWANCE_24 = "SALARY_ALLOWANCE_24";
        public const string SALARY_ALLOWANCE_25 = "SALARY_ALLOWANCE_25";
        public const string SALARY_ALLOWANCE_26 = "SALARY_ALLOWANCE_26";
        public const string SALARY_ALLOWANCE_27 = "SALARY_ALLOWANCE_27";
        public const string SALARY_ALLOWANCE_28 = "SALARY_ALLOWANCE_28";
        public const string SALARY_ALLOWANCE_29 = "SALARY_ALLOWANCE_29";
        public const string SALARY_ALLOWANCE_3 = "SALARY_ALLOWANCE_3";
        public const string SALARY_ALLOWANCE_30 = "SALARY_ALLOWANCE_30";
        public const string SALARY_ALLOWANCE_31 = "SALARY_ALLOWANCE_31";
        public const string SALARY_ALLOWANCE_32 = "SALARY_ALLOWANCE_32";
        public const string SALARY_ALLOWANCE_33 = "SALARY_ALLOWANCE_33";
        public const string SALARY_ALLOWANCE_34 = "SALARY_ALLOWANCE_34";
        public const string SALARY_ALLOWANCE_35 = "SALARY_ALLOWANCE_35";
        public const string SALARY_ALLOWANCE_36 = "SALARY_ALLOWANCE_36";
        public const string SALARY_ALLOWANCE_4 = "SALARY_ALLOWANCE_4";
        public const string SALARY_ALLOWANCE_5 = "SALARY_ALLOWANCE_5";
        public const string SALARY_ALLOWANCE_6 = "SALARY_ALLOWANCE_6";
        public const string SALARY_ALLOWANCE_7 = "SALARY_ALLOWANCE_7";
        public const string SALARY_ALLOWANCE_8 = "SALARY_ALLOWANCE_8";
        public const string SALARY_ALLOWANCE_9 = "SALARY_ALLOWANCE_9";
        public const string SALARY_PREPAID_PERCENTAGE = "SALARY_PREPAID_PERCENTAGE";
        public const string SALARY_RANK_ID = "SALARY_RANK_ID";
        public const string SALARY_SCALE_ID = "SALARY_SCALE_ID";
        public const string TRADE_UNION_FROM_DATE = "TRADE_UNION_FROM_DATE";
        public const string TRADE_UNION_STATUS_ID = "TRADE_UNION_STATUS_ID";
        public const string TRADE_UNION_TO_DATE = "TRADE_UNION_TO_DATE";
        public const string UNIFORM_ID = "UNIFORM_ID";
        public const string UNIFORM_SIZE_ID = "UNIFORM_SIZE_ID";
        public const string WEEKDAY_NIGHT_SHIFT_ALLOWANCE = "WEEKDAY_NIGHT_SHIFT_ALLOWANCE";
        public const string WEEKDAY_OVERTIME_ALLOWANCE = "WEEKDAY_OVERTIME_ALLOWANCE";
        public const string WEEKEND_NIGHT_SHIFT_ALLOWANCE = "WEEKEND_NIGHT_SHIFT_ALLOWANCE";
        public const string WEEKEND_OVERTIME_ALLOWANCE = "WEEKEND_OVERTIME_ALLOWANCE";
        public const string WORKING_TIME_REGIME_ID_1 = "WORKING_TIME_REGIME_ID_1";

        internal static class Hr_COMPUTE_PAYROLL
        {
            public const string IS_SHOW_PAYROLL = "IS_SHOW_PAYROLL";
        }

        internal static class Hr_CONTRACT
        {
            public const string COL_CONTRACT_VERSION = "CONTRACT_VERSION";
            public const string COL_EXTEND_COUNT = "EXTEND_COUNT";
            public const string COL_LENGTH_OF_SERVICE_CALC_DATE = "LENGTH_OF_SERVICE_CALC_DATE";
            public const string COL_WORK_PERMIT_ID = "WORK_PERMIT_ID";
            public const string Col_CONTRACT_FROM_DATE = "Col_CONTRACT_FROM_DATE";
            public const string Col_CONTRACT_PERIOD_CATEGORY_ID = "Col_CONTRACT_PERIOD_CATEGORY_ID";
            public const string Col_CONTRACT_PERIOD_MONTH = "Col_CONTRACT_PERIOD_MONTH";
            public const string Col_CONTRACT_PERIOD_MONTH_NAME = "Col_CONTRACT_PERIOD_MONTH_NAME";
            public const string Col_CONTRACT_TO_DATE = "Col_CONTRACT_TO_DATE";
        }

        internal static class Hr_DEPARTMENT_TRANSFER
        {
            public const string Col_PROVIDER_ORGANIZATIONID = "Col_PROVIDER_ORGANIZATIONID";
        }
    }
}
