// Names that Hr_Employee_Status_Off.cs reads as Hr_Employee_Status_Off_Key.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Status_Off_Key
    {
        public const string ADDRESS = "ADDRESS";
        public const string ADDRESS_LEAVE = "ADDRESS_LEAVE";
        public const string APPLY_DATE = "APPLY_DATE";
        public const string APPROVED_BY = "APPROVED_BY";
        public const string APPROVED_DATE = "APPROVED_DATE";
        public const string ARR_FILE = "ARR_FILE";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_STATUS_OFF_NO = "EMPLOYEE_STATUS_OFF_NO";
        public const string EMPLOYEE_WORK = "EMPLOYEE_WORK";
        public const string END_DATE = "END_DATE";
        public const string FULL_NAME = "FULL_NAME";
        public const string IN_ORG = "IN_ORG";
        public const string IS_DELETED = "IS_DELETED";
        public const string IS_PAID = "IS_PAID";
        public const string JOB_TRAN_ID = "JOB_TRAN_ID";
        public const string MONTH_OFF = "MONTH_OFF";
        public const string OUT_ORG = "OUT_ORG";
        public const string PHONE = "PHONE";
        public const string PR_ADDRESS = "PR_ADDRESS";
        public const string PR_EMPLOYEE_ID = "PR_EMPLOYEE_ID";
        public const string PR_EMPLOYEE_WORK = "PR_EMPLOYEE_WORK";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string PR_REMARK = "PR_REMARK";
        public const string REG_DATE = "REG_DATE";
        public const string REMARK = "REMARK";
        public const string REMARK_GROUP = "REMARK_GROUP";
        public const string REPLACE_BY = "REPLACE_BY";
        public const string REQUIRED_RECIPE = "REQUIRED_RECIPE";
        public const string START_DATE = "START_DATE";
        public const string STATUS = "STATUS";
        public const string STATUS_OFF_ID = "STATUS_OFF_ID";
        public const string SYSTEM_OFF = "SYSTEM_OFF";
        public const string WORK_LOCATION = "WORK_LOCATION";
        public const string YEAR_OFF = "YEAR_OFF";
    }
}
