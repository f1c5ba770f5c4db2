// Names that Pr_Employee_Salary_12_Month.UpdateAndAddNew.cs read as GARRERIA.TextField.X.
namespace GARRERIA
{
    internal static partial class TextField
    {
        public const string COL_CREATED_BY = "COL_CREATED_BY";
        public const string COL_CREATED_BY_LENGTH = "COL_CREATED_BY_LENGTH";
        public const string COL_CREATED_DATE = "COL_CREATED_DATE";
        public const string COL_ID = "COL_ID";
        public const string COL_IS_ACTIVE = "COL_IS_ACTIVE";
        public const string COL_LANGUAGE = "COL_LANGUAGE";
        public const string COL_MODIFIED_BY = "COL_MODIFIED_BY";
        public const string COL_MODIFIED_DATE = "COL_MODIFIED_DATE";
        public const string COL_MONTH_END = "COL_MONTH_END";
        public const string COL_MONTH_START = "COL_MONTH_START";
        public const string COL_ORDER = "COL_ORDER";
        public const string COL_ORG_ID = "COL_ORG_ID";
        public const string COL_PR_SALARY_ID = "COL_PR_SALARY_ID";
        public const string LANGUAGE_TYPE = "LANGUAGE_TYPE";
        public const string MSSQL_ENABLE = "";
        public const string SQL_INSERT_NEW_ID = "";
        public const string SQL_SELECT_SCHEMA_TABLE_PRIMARY_KEY = "";
        public const string SYMBOLEXCLAMATION = "SYMBOLEXCLAMATION";
        public const string SYMBOLQUOTE = "SYMBOLQUOTE";
        public const string SYSTEM_INTEGRATED = "SYSTEM_INTEGRATED";
    }
}
