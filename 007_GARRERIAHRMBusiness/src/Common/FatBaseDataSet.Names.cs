// Names that Json_Data.UpdateToTargetTable.cs reads as FatBaseDataSet.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class FatBaseDataSet
    {
        public const string DM_DEVELOP_POLITICS = "DM_DEVELOP_POLITICS";
        public const string HR_EMPLOYEE_CERFITICATION = "HR_EMPLOYEE_CERFITICATION";
        public const string HR_EMPLOYEE_CONTRACT = "HR_EMPLOYEE_CONTRACT";
        public const string HR_EMPLOYEE_EDUCATION = "HR_EMPLOYEE_EDUCATION";
        public const string HR_EMPLOYEE_EMAIL_ENROLL_USERWEB = "HR_EMPLOYEE_EMAIL_ENROLL_USERWEB";
        public const string HR_EMPLOYEE_HEALTH = "HR_EMPLOYEE_HEALTH";
        public const string HR_EMPLOYEE_IMAGES = "HR_EMPLOYEE_IMAGES";
        public const string HR_EMPLOYEE_INFOR = "HR_EMPLOYEE_INFOR";
        public const string HR_EMPLOYEE_INFOR_VIEW_NOW = "HR_EMPLOYEE_INFOR_VIEW_NOW";
        public const string HR_EMPLOYEE_OTHER = "HR_EMPLOYEE_OTHER";
        public const string HR_EMPLOYEE_POLITICS = "HR_EMPLOYEE_POLITICS";
        public const string HR_EMPLOYEE_POLITICS_LEVEL = "HR_EMPLOYEE_POLITICS_LEVEL";
        public const string HR_EMPLOYEE_POSITION = "HR_EMPLOYEE_POSITION";
        public const string HR_EMPLOYEE_POSITION_CONCURRENTLY = "HR_EMPLOYEE_POSITION_CONCURRENTLY";
        public const string HR_EMPLOYEE_STATUS = "HR_EMPLOYEE_STATUS";
        public const int JSON_DATA = 0;
        public const string PR_EMPLOYEE_SALARY_BASE = "PR_EMPLOYEE_SALARY_BASE";
    }
}
