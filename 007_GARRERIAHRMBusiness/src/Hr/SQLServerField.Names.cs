// Names that Hr_Employee_Appendix_Step.cs reads as SQLServerField.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SQLServerField
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string GC_CONTRACT_ID = "GC_CONTRACT_ID";
        public const string GC_CONTRACT_NUMBER = "GC_CONTRACT_NUMBER";
        public const string HR_CONTRACT_APPENDIX_NOTE = "HR_CONTRACT_APPENDIX_NOTE";
        public const string HR_CONTRACT_APPENDIX_NUMBER = "HR_CONTRACT_APPENDIX_NUMBER";
        public const string HR_CONTRACT_APPENDIX_ORACLE_ID = "HR_CONTRACT_APPENDIX_ORACLE_ID";
        public const string HR_CONTRACT_CONFIRM_CODE_TITLE = "HR_CONTRACT_CONFIRM_CODE_TITLE";
        public const string HR_CONTRACT_CONFIRM_CONTRACT_NUMBER = "HR_CONTRACT_CONFIRM_CONTRACT_NUMBER";
        public const string HR_CONTRACT_CONFIRM_DATE = "HR_CONTRACT_CONFIRM_DATE";
        public const string HR_CONTRACT_TEMPLATE_HTML = "HR_CONTRACT_TEMPLATE_HTML";
        public const string HR_CONTRACT_TEMPLATE_PRINT = "HR_CONTRACT_TEMPLATE_PRINT";
        public const string HR_CONTRACT_TEMPLATE_STATUS = "HR_CONTRACT_TEMPLATE_STATUS";
        public const string HR_EMPLOYEE_APPENDIX_CODE = "HR_EMPLOYEE_APPENDIX_CODE";
        public const string HR_EMPLOYEE_APPENDIX_DAY = "HR_EMPLOYEE_APPENDIX_DAY";
        public const string HR_EMPLOYEE_APPENDIX_DESCRIPTION = "HR_EMPLOYEE_APPENDIX_DESCRIPTION";
        public const string HR_EMPLOYEE_APPENDIX_END_DATE = "HR_EMPLOYEE_APPENDIX_END_DATE";
        public const string HR_EMPLOYEE_APPENDIX_NOTE = "HR_EMPLOYEE_APPENDIX_NOTE";
        public const string HR_EMPLOYEE_APPENDIX_START_DATE = "HR_EMPLOYEE_APPENDIX_START_DATE";
        public const string HR_EMPLOYEE_APPENDIX_STATUS = "HR_EMPLOYEE_APPENDIX_STATUS";
        public const string HR_EMPLOYEE_APPENDIX_STATUS_DES = "HR_EMPLOYEE_APPENDIX_STATUS_DES";
        public const string HR_EMPLOYEE_APPENDIX_TEXT = "HR_EMPLOYEE_APPENDIX_TEXT";
        public const string HR_EMPLOYEE_APPENDIX_TYPE_ID = "HR_EMPLOYEE_APPENDIX_TYPE_ID";
        public const string JOB_TRAN_CONFIG_EMPLOYEE_EMAIL = "JOB_TRAN_CONFIG_EMPLOYEE_EMAIL";
        public const string JOB_TRAN_CONFIG_EMPLOYEE_EMPLOYEE_ID = "JOB_TRAN_CONFIG_EMPLOYEE_EMPLOYEE_ID";
        public const string JOB_TRAN_CONFIG_EMPLOYEE_ID = "JOB_TRAN_CONFIG_EMPLOYEE_ID";
        public const string JOB_TRAN_CONFIG_EMPLOYEE_NAME = "JOB_TRAN_CONFIG_EMPLOYEE_NAME";
        public const string JOB_TRAN_CONFIG_EMPLOYEE_ORACLE_ID = "JOB_TRAN_CONFIG_EMPLOYEE_ORACLE_ID";
        public const string JOB_TRAN_CONFIG_EMPLOYEE_POS_DES = "JOB_TRAN_CONFIG_EMPLOYEE_POS_DES";
        public const string JOB_TRAN_STATUS_ID = "JOB_TRAN_STATUS_ID";
        public const string LCV_REQUIREMENT_TYPE_ID = "LCV_REQUIREMENT_TYPE_ID";
        public const string PR_ORG_ID = "PR_ORG_ID";
        public const string PR_ORG_NAME = "PR_ORG_NAME";
    }
}
