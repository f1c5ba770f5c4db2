// Names that DmPr_Salary_Advance_Position_Config.cs read as Schema.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Schema
    {
        public static class Hrm_Employee
        {
            public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
            public const string EMPLOYEE_ID = "EMPLOYEE_ID";
            public const string TABLE_NAME = "TABLE_NAME";
        }
        public static class Pr_Salary_Advance
        {
            public const string TYPE = "TYPE";
            public const string TYPE_ID = "TYPE_ID";
            public const string TYPE_NAME = "TYPE_NAME";
        }
        public static class Pr_Salary_Advance_Position
        {
            public const string POSITION_CODE = "POSITION_CODE";
            public const string POSITION_ID = "POSITION_ID";
            public const string POSITION_NAME = "POSITION_NAME";
            public const string QUOTA = "QUOTA";
            public const string SALARY_ADVANCE_POSITION_ID = "SALARY_ADVANCE_POSITION_ID";
            public const string TABLE_NAME = "TABLE_NAME";
            public const string TYPE = "TYPE";
            public const string VALUE = "VALUE";
        }
    }
}
