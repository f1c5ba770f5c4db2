// Names that Hr_Employee_Contract_Temp_New.cs reads as Hr_Employee_Contract_Temp_New_Name.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Contract_Temp_New_Name
    {
        public const string AUTOMATIC_ROW_FORMAT = "";
        public const string BT_CONTRACT_SKILL_DRAGGED_ROW_INDEX = "BT_CONTRACT_SKILL_DRAGGED_ROW_INDEX";
        public const string CONTRACT_CONTENT = "CONTRACT_CONTENT";
        public const string CONTRACT_EXPIREDTIME = "CONTRACT_EXPIREDTIME";
        public const string CONTRACT_FROMTIME = "CONTRACT_FROMTIME";
        public const string CONTRACT_TYPE_ID = "CONTRACT_TYPE_ID";
        public const string CONTRACT_VARIABLE_CONTENTS = "CONTRACT_VARIABLE_CONTENTS";
        public const string CONTRACT_VARIABLE_TEMPLATE_ID = "CONTRACT_VARIABLE_TEMPLATE_ID";
        public const string CONTRACT_VARIABLE_TYPE_ID = "CONTRACT_VARIABLE_TYPE_ID";
        public const string CREATE_BY = "CREATE_BY";
        public const string CREATE_DATE = "CREATE_DATE";
        public const string CREATE_USER = "CREATE_USER";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EXCEED_TIME_STATUS = "EXCEED_TIME_STATUS";
        public const string FITTING_DAYS = "FITTING_DAYS";
        public const string FR_KEY = "FR_KEY";
        public const string FR_KEY_INFO = "FR_KEY_INFO";
        public const string IL_SIGN_ID = "IL_SIGN_ID";
        public const string ISEMAIL = "ISEMAIL";
        public const string JOB_TRAN_REASON = "JOB_TRAN_REASON";
        public const string JOB_TRAN_STATUS = "JOB_TRAN_STATUS";
        public const string LAST_UPDATE_BY = "";
        public const string LAST_UPDATE_DATE = "";
        public const string LAST_UPDATE_USER = "";
        public const string NOTE = "NOTE";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string PR_KEY = "PR_KEY";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string REF_CONTRACT_NUMBER = "REF_CONTRACT_NUMBER";
        public const string ROW_STATE = "ROW_STATE";
        public const string V_HR_EMPLOYEE_CONTRACT_TEMP_NEW = "V_HR_EMPLOYEE_CONTRACT_TEMP_NEW";
        public const string WARNING_NO1 = "WARNING_NO1";
        public const string WARNING_NO2 = "WARNING_NO2";
        public const string WARNING_NO3 = "WARNING_NO3";
    }
}
