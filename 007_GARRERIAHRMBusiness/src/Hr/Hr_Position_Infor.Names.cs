// Names that Hr_Employee_Manager_Temp.cs reads as Hr_Position_Infor.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Position_Infor
    {
        public const string FC_COMPANY_ID = "COMPANY_ID";
        public const string FC_EFFECTIVE_DATE = "EFFECTIVE_DATE";
        public const string FC_EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FC_EMPLOYEE_LEVEL_ID = "EMPLOYEE_LEVEL_ID";
        public const string FC_POSITION_ID = "POSITION_ID";
        public const string FC_PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string FC_PR_ORG_ID = "PR_ORG_ID";
        public const string FC_SALARY_COMPANY_ID = "SALARY_COMPANY_ID";
        public const string FC_WORK_PLACE_ID = "WORK_PLACE_ID";
        public const string FC_WORK_POSITION_ID = "WORK_POSITION_ID";
    }
}
