// Names that Hr_Employee_Manager_Temp.cs reads as Hr_Position_Infor.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Position_Infor
    {
        public const string FC_COMPANY_ID = "FC_COMPANY_ID";
        public const string FC_EFFECTIVE_DATE = "FC_EFFECTIVE_DATE";
        public const string FC_EMPLOYEE_ID = "FC_EMPLOYEE_ID";
        public const string FC_EMPLOYEE_LEVEL_ID = "FC_EMPLOYEE_LEVEL_ID";
        public const string FC_POSITION_ID = "FC_POSITION_ID";
        public const string FC_PR_ORGANIZATION_ID = "FC_PR_ORGANIZATION_ID";
        public const string FC_PR_ORG_ID = "FC_PR_ORG_ID";
        public const string FC_SALARY_COMPANY_ID = "FC_SALARY_COMPANY_ID";
        public const string FC_WORK_PLACE_ID = "FC_WORK_PLACE_ID";
        public const string FC_WORK_POSITION_ID = "FC_WORK_POSITION_ID";
    }
}
