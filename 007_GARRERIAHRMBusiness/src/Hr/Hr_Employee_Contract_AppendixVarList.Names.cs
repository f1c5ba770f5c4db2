// Names that Hr_Employee_Contract_Appendix.cs reads as Hr_Employee_Contract_AppendixVarList.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Contract_AppendixVarList
    {
        public const string CON_TITLE = "CON_TITLE";
        public const string VARC_CREATED_BY = "VARC_CREATED_BY";
        public const string VARC_EMPLOYEE_ID = "VARC_EMPLOYEE_ID";
        public const string VARC_EMPLOYEE_ID_CODE = "VARC_EMPLOYEE_ID_CODE";
        public const string VARC_FR_KEY = "VARC_FR_KEY";
        public const string VARC_MGR_NAME_0 = "VARC_MGR_NAME_0";
        public const string VARC_MGR_NAME_1 = "VARC_MGR_NAME_1";
        public const string VARC_MGR_NOTE_0 = "VARC_MGR_NOTE_0";
        public const string VARC_MGR_NOTE_1 = "VARC_MGR_NOTE_1";
        public const string VARC_MODIFIED_BY = "VARC_MODIFIED_BY";
        public const string VARC_OGRANIZATION_ID = "VARC_OGRANIZATION_ID";
        public const string VARC_PCCCD = "VARC_PCCCD";
        public const string VARC_PR_OGRANIZATION_ID = "VARC_PR_OGRANIZATION_ID";
        public const string VARD_CCCD_DAY = "VARD_CCCD_DAY";
        public const string VARD_CCCD_PLACE = "VARD_CCCD_PLACE";
        public const string VARD_CREATED_DATE = "VARD_CREATED_DATE";
        public const string VARD_END_DAY = "VARD_END_DAY";
        public const string VARD_MGR_APPROVED_DATE_0 = "VARD_MGR_APPROVED_DATE_0";
        public const string VARD_MGR_APPROVED_DATE_1 = "VARD_MGR_APPROVED_DATE_1";
        public const string VARD_MODIFIED_DATE = "VARD_MODIFIED_DATE";
        public const string VARD_START_DAY = "VARD_START_DAY";
        public const string VARN_ALLOWANCE_LUNCH = "VARN_ALLOWANCE_LUNCH";
        public const string VARN_BASE_SALARY = "VARN_BASE_SALARY";
        public const string VARN_EMPLOYEE_ID = "VARN_EMPLOYEE_ID";
        public const string VARN_FR_ID = "VARN_FR_ID";
        public const string VARN_ID = "VARN_ID";
        public const string VARN_MGR_STATUS_0 = "VARN_MGR_STATUS_0";
        public const string VARN_MGR_STATUS_1 = "VARN_MGR_STATUS_1";
        public const string VARVC_CHANGE_FROM_JOB_POSITION = "VARVC_CHANGE_FROM_JOB_POSITION";
        public const string VARVC_CHANGE_FROM_SALARY_RANK = "VARVC_CHANGE_FROM_SALARY_RANK";
        public const string VARVC_CHANGE_TO_SALARY = "VARVC_CHANGE_TO_SALARY";
        public const string VARVC_CONTENT = "VARVC_CONTENT";
        public const string VARVC_CONTRACT_NO = "VARVC_CONTRACT_NO";
        public const string VARVC_JOB_POSITION = "VARVC_JOB_POSITION";
        public const string VARVC_MGR_ID_0 = "VARVC_MGR_ID_0";
        public const string VARVC_MGR_ID_1 = "VARVC_MGR_ID_1";
        public const string VARVC_SALARY_RANK = "VARVC_SALARY_RANK";
        public const string VARVC_TITLE = "VARVC_TITLE";
    }
}
