// Names that Hr_Employee_Alarm.cs reads as Hr_Employee_Alarm_Info.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Alarm_Info
    {
        public const string ADDRESS = "ADDRESS";
        public const string BIRTHDAY = "BIRTHDAY";
        public const string CERTIFICATE_CHECK = "CERTIFICATE_CHECK";
        public const string DEPT_CODE = "DEPT_CODE";
        public const string DEPT_ID = "DEPT_ID";
        public const string DEPT_NAME = "DEPT_NAME";
        public const string EMAIL = "EMAIL";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string EMPLOYEE_STATUS = "EMPLOYEE_STATUS";
        public const string END_DATE = "END_DATE";
        public const string HEALTH_CHECK = "HEALTH_CHECK";
        public const string HOMEPHONE = "HOMEPHONE";
        public const string IDCARD_CODE = "IDCARD_CODE";
        public const string IDCARD_DATE = "IDCARD_DATE";
        public const string IDCARD_EXPIREDATE = "IDCARD_EXPIREDATE";
        public const string IDCARD_PLACE = "IDCARD_PLACE";
        public const string IDCARD_STATUS = "IDCARD_STATUS";
        public const string ISLUNARDATE = "ISLUNARDATE";
        public const string JOB_CODE = "JOB_CODE";
        public const string JOB_ID = "JOB_ID";
        public const string JOB_NAME = "JOB_NAME";
        public const string LP_CHECK = "LP_CHECK";
        public const string LP_DATE = "LP_DATE";
        public const string LP_EXPIREDATE = "LP_EXPIREDATE";
        public const string LP_NO = "LP_NO";
        public const string LP_PLACE = "LP_PLACE";
        public const string LP_STATUS = "LP_STATUS";
        public const string MOBIPHONE = "MOBIPHONE";
        public const string NATIONALITY_ID = "NATIONALITY_ID";
        public const string NATIONAL_CHECK = "NATIONAL_CHECK";
        public const string NATIONAL_CODE = "NATIONAL_CODE";
        public const string NATIONAL_NAME = "NATIONAL_NAME";
        public const string ORG_CODE = "ORG_CODE";
        public const string ORG_NAME = "ORG_NAME";
        public const string OTHER_CHECK = "OTHER_CHECK";
        public const string PASSPORT_CHECK = "PASSPORT_CHECK";
        public const string PASSPORT_CODE = "PASSPORT_CODE";
        public const string PASSPORT_DATE = "PASSPORT_DATE";
        public const string PASSPORT_EXPIREDATE = "PASSPORT_EXPIREDATE";
        public const string PASSPORT_PLACE = "PASSPORT_PLACE";
        public const string PASSPORT_STATUS = "PASSPORT_STATUS";
        public const string SEX = "SEX";
        public const string START_DATE = "START_DATE";
        public const string TEAM_CODE = "TEAM_CODE";
        public const string TEAM_ID = "TEAM_ID";
        public const string TEAM_NAME = "TEAM_NAME";
        public const string TEMPORARY_CHECK = "TEMPORARY_CHECK";
        public const string TEMPORARY_DATE = "TEMPORARY_DATE";
        public const string TEMPORARY_EXPIREDATE = "TEMPORARY_EXPIREDATE";
        public const string TEMPORARY_NO = "TEMPORARY_NO";
        public const string TEMPORARY_PLACE = "TEMPORARY_PLACE";
        public const string TEMPORARY_STATUS = "TEMPORARY_STATUS";
        public const string VISA_DATE = "VISA_DATE";
        public const string VISA_EXPIREDATE = "VISA_EXPIREDATE";
        public const string VISA_NO = "VISA_NO";
        public const string VISA_PLACE = "VISA_PLACE";
        public const string VISA_STATUS = "VISA_STATUS";
        public const string WORKPERMIT_DATE = "WORKPERMIT_DATE";
        public const string WORKPERMIT_EXPIREDATE = "WORKPERMIT_EXPIREDATE";
        public const string WORKPERMIT_NO = "WORKPERMIT_NO";
        public const string WORKPERMIT_PLACE = "WORKPERMIT_PLACE";
        public const string WORKPERMIT_STATUS = "WORKPERMIT_STATUS";
        public const string _EMPLOYEE_NAME = "_EMPLOYEE_NAME";
    }
}
