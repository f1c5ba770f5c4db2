// Names that Pr_Salary_Column_Config.cs read as CommonFunction.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class CommonFunction
    {
        public static class FieldName
        {
            public const string COLUMN_ID = "COLUMN_ID";
            public const string COLUMN_NAME = "FieldName";
            public const string ORG_ID = "ORG_ID";
            public const string ORG_ID_NAME = "ORG_ID_NAME";
        }
        public static class TableName
        {
            public const string DM_HR_SALARY_COLUMN_VIEW = "DM_HR_SALARY_COLUMN_VIEW";
            public const string DM_TC_ORGANIZATION = "DM_TC_ORGANIZATION";
        }
    }
}
