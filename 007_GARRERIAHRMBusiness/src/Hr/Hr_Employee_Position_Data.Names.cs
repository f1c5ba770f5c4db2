// Names that Hr_Employee_Position_Edit.cs reads as Hr_Employee_Position_Data.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Position_Data
    {
        public const string C_CATALOG_TYPE_DECLARE_ID = "C_CATALOG_TYPE_DECLARE_ID";
        public const string C_CREATED_BY = "C_CREATED_BY";
        public const string C_CREATED_DATE = "C_CREATED_DATE";
        public const string C_DATA_A = "C_DATA_A";
        public const string C_DAY_BH = "C_DAY_BH";
        public const string C_DAY_CD = "C_DAY_CD";
        public const string C_EMPLOYEE_ID = "C_EMPLOYEE_ID";
        public const string C_END_DATE = "C_END_DATE";
        public const string C_FALSE = "C_FALSE";
        public const string C_ID = "C_ID";
        public const string C_LINK_EDIT = "C_LINK_EDIT";
        public const string C_MODIFIED_BY = "C_MODIFIED_BY";
        public const string C_MODIFIED_DATE = "C_MODIFIED_DATE";
        public const string C_NOTE = "C_NOTE";
        public const string C_ORG_ID = "C_ORG_ID";
        public const string C_POSITION_NAME = "C_POSITION_NAME";
        public const string C_PR_CONTRACT_APPENDIX_ID = "C_PR_CONTRACT_APPENDIX_ID";
        public const string C_PR_CONTRACT_APPENDIX_ID_NEW = "C_PR_CONTRACT_APPENDIX_ID_NEW";
        public const string C_PR_CONTRACT_ID = "C_PR_CONTRACT_ID";
        public const string C_PR_CONTRACT_ID_NEW = "C_PR_CONTRACT_ID_NEW";
        public const string C_PR_EMPLOYEE_EMPLOYEE_ID = "C_PR_EMPLOYEE_EMPLOYEE_ID";
        public const string C_PR_ORGANIZATION_SALARY_ID = "C_PR_ORGANIZATION_SALARY_ID";
        public const string C_PR_POSOTION_POS_ID = "C_PR_POSOTION_POS_ID";
        public const string C_PR_TITLE_ID = "C_PR_TITLE_ID";
        public const string C_REALLOCATED_DAY = "C_REALLOCATED_DAY";
        public const string C_ROW_EDIT = "C_ROW_EDIT";
        public const string C_SALARY_POINT_AN = "C_SALARY_POINT_AN";
        public const string C_SALARY_POINT_BASIC = "C_SALARY_POINT_BASIC";
        public const string C_SALARY_POINT_EXTRA = "C_SALARY_POINT_EXTRA";
        public const string C_SALARY_POINT_QUALIFICATION = "C_SALARY_POINT_QUALIFICATION";
        public const string C_SALARY_POINT_RANGE = "C_SALARY_POINT_RANGE";
        public const string C_SERIES = "C_SERIES";
        public const string C_START_DATE = "C_START_DATE";
        public const string C_VIEW_ORGANIZATION_ID = "C_VIEW_ORGANIZATION_ID";
    }
}
