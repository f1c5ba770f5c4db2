// Names that Dm_Hr_Group_Salary_View.cs, Dm_Hr_Holiday_Info.cs read as FIELD.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FIELD
    {
        public const string BASIC_SALARY_1 = "BASIC_SALARY_1";
        public const string BASIC_SALARY_2 = "BASIC_SALARY_2";
        public const string CAREER_TITLE_NAME = "CAREER_TITLE_NAME";
        public const string COEFFICIENT = "COEFFICIENT";
        public const string CORRECT_CAREER = "CORRECT_CAREER";
        public const string DATE_END = "";
        public const string DATE_START = "DATE_START";
        public const string DATE_VALID = "DATE_VALID";
        public const string DAY_OFF_3 = "DAY_OFF_3";
        public const string DECISION_NO = "DECISION_NO";
        public const string DECISION_TYPE = "DECISION_TYPE";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string GROUP_SCALE_NAME = "GROUP_SCALE_NAME";
        public const string ID = "ID";
        public const string PERCENTAGE_CAREER = "PERCENTAGE_CAREER";
        public const string PERCENTAGE_PROFESSIONAL_TITLE = "PERCENTAGE_PROFESSIONAL_TITLE";
        public const string PERCENTAGE_SENIORITY = "PERCENTAGE_SENIORITY";
        public const string REMARKS = "REMARKS";
        public const string SALARY_1 = "SALARY_1";
        public const string SALARY_2 = "SALARY_2";
        public const string SENIORITY = "SENIORITY";
        public const string SENIORITY_1 = "SENIORITY_1";
        public const string SENIORITY_2 = "SENIORITY_2";
        public const string SENIORITY_ALLOWANCE = "SENIORITY_ALLOWANCE";
        public const string SPECIALIZED_NAME = "SPECIALIZED_NAME";
        public const string STAFF_GRADE_NAME = "STAFF_GRADE_NAME";
        public const string STAFF_RANK_NAME = "STAFF_RANK_NAME";
        public const string TITLE_EMPLOYEE = "TITLE_EMPLOYEE";
        public const string TITLE_EMPLOYEE_ID = "TITLE_EMPLOYEE_ID";
        public const string USER_ID = "USER_ID";
        public const string YEAR = "YEAR";
    }
}
