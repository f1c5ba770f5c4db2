// Names that Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService.cs, Hr_Employee_Contract_Appendix_V2.cs, Hr_Employee_Training.cs read as Tables.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Tables
    {
        public const string CP_LEAVE_GROUP = "CP_LEAVE_GROUP";
        public const string HR_EMPLOYEESHIFT = "HR_EMPLOYEESHIFT";
        public const string HR_EMPLOYEE_SITUATION_MONTH = "HR_EMPLOYEE_SITUATION_MONTH";
        public const string HR_OVERTIME = "HR_OVERTIME";
        public const string HR_STANDDAYOFF = "HR_STANDDAYOFF";
        public const string HR_STANDWORKINGTIME = "HR_STANDWORKINGTIME";
        public const string PR_CP_LEAVEDAY_GROUP = "PR_CP_LEAVEDAY_GROUP";
        public const string PR_HR_EMPLOYEE_SITUATION = "PR_HR_EMPLOYEE_SITUATION";
        public const string PR_HR_ORGANIZATION = "PR_HR_ORGANIZATION";
        public const string CONTRACT_APPENDIX_ID = "CONTRACT_APPENDIX_ID";
        public const string COUNTRY_LIST = "COUNTRY_LIST";
        public const string COURSE = "COURSE";
        public const string COURSE_REQUEST = "COURSE_REQUEST";
        public const string EMPLOYEE_COURSE = "EMPLOYEE_COURSE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EVRIVO_EMPLOYEE = "EVRIVO_EMPLOYEE";
        public const string HRDM_Organization = "HRDM_Organization";
        public const string HR_ALLAVAN_ORGANIZATION_MANAGER = "HR_ALLAVAN_ORGANIZATION_MANAGER";
        public const string HR_EMPLOYEE_HISTORY_EMAIL = "HR_EMPLOYEE_HISTORY_EMAIL";
        public const string HR_ORGANIZATION = "HR_ORGANIZATION";
        public const string JOB_COMMON = "JOB_COMMON";
        public const string MANAGER_ID = "MANAGER_ID";
        public const string None = "None";
        public const string SIGN_STATUS = "SIGN_STATUS";
        public const string SIGN_TYPE = "SIGN_TYPE";
        public const string SIGN_VIEW_OPTIONS = "SIGN_VIEW_OPTIONS";
        public const string TM_ORGANIZATION = "TM_ORGANIZATION";
        public const string TblTimeSheetCalcSabbaticalCommit = "TblTimeSheetCalcSabbaticalCommit";
        public const string Timekeep_Contract = "Timekeep_Contract";
        public const string V_Timesheet_Year_Sabbatical2 = "V_Timesheet_Year_Sabbatical2";
    }
}
