// Names that Pr_OverTime_Column_Config.cs, Pr_Employee_Salary_Year.GroupCalculationRounding.cs read as Store.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Store
    {
        public static class FieldsUsefull
        {
            public const string Id = "Id";
            public const string Name = "FieldsUsefull";
            public const string Name_Show_User = "Name_Show_User";
        }
        public const string RoundCalculateExpression = "RoundCalculateExpression";
        public static class Tables
        {
            public const string DM_SYS_ENTITY_REC_STATUS = "DM_SYS_ENTITY_REC_STATUS";
            public const string OVERTIME_COLUMN_VIEW = "OVERTIME_COLUMN_VIEW";
        }
    }
}
