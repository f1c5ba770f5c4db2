// Names that Pr_Employee_Salary_Year.LoadDataAndConfig.cs read as CMDValues.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class CMDValues
    {
        public static class SP_Order
        {
            public const int Column = 0;
            public const int CommandText = 0;
            public const int FieldFromDate = 0;
            public const int FieldToDate = 0;
            public const int FromDate = 0;
            public const int LastWhere = 0;
            public const int NewName = 0;
            public const int OriginalName = 0;
            public const int TableName = 0;
            public const int ToDate = 0;
            public const int Type = 0;
        }
        public const string SP_PR_EMPLOYEE_SALARY_YEAR = "";
        public const string SP_PR_EMPLOYEE_SALARY_YEAR_2 = "";
        public const string SP_SYS_GETBOXTILE_FORM_PR = "";
        public const string SQLFalse = "";
    }
}
