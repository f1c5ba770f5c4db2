// Names that Pr_Employee_Salary_NS.UpdateAndDelete.cs read as SQLBuilderDB.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SQLBuilderDB
    {
        public static class Enum
        {
            public static class AD_Active
            {
                public const string ID = "ID";
                public const string TABLE_NAME = "TABLE_NAME";
                public const string VIEW = "VIEW";
            }
            public static class AD_Exchange_Type
            {
                public const string ID = "ID";
                public const string TABLE_NAME = "TABLE_NAME";
                public const string VIEW = "VIEW";
            }
            public static class Fm_Budget
            {
                public const string BUDGET_ID = "BUDGET_ID";
                public const string TABLE_NAME = "TABLE_NAME";
                public const string VIEW = "VIEW";
            }
            public static class Fm_Exchange_2
            {
                public const string Currency_ID = "Currency_ID";
                public const string Exchange_Date = "Exchange_Date";
                public const string ID = "ID";
                public const string TABLE_NAME = "TABLE_NAME";
                public const string VIEW = "VIEW";
            }
            public static class Pr_Organization
            {
                public const string ID = "ID";
                public const string Pr_Organization_Name = "Pr_Organization_Name";
                public const string Pr_Type_ID = "Pr_Type_ID";
                public const string TABLE_NAME = "TABLE_NAME";
                public const string VIEW = "VIEW";
            }
        }
        public static class SQL
        {
            public static class PR
            {
                public static class Pr_Employee_Salary_NS_DM
                {
                    public const string Pr_Organization = "Pr_Organization";
                }
                public static class Pr_Salary
                {
                    public const string DeleteInViewWithConditionsByListTypeExchange = "";
                    public const string DeleteInViewWithConditionsByListTypeExchange_ToDate = "";
                }
            }
        }
    }
}
