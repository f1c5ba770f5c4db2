// Names that Pr_Item_Output.2.cs, Pr_Item_SalaryView.cs, Pr_Item_Plan_Organization_Web.cs read as Pr_Item.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Pr_Item
    {
        public const string EmployeeCheckWorking = "EmployeeCheckWorking";
        public static class FieldNames
        {
            public const string AMOUNT = "AMOUNT";
            public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
            public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
            public const string ITEM_CODE = "ITEM_CODE";
            public const string ITEM_NOTE = "ITEM_NOTE";
            public const string MONTH_STR = "MONTH_STR";
            public const string ORG_ID = "ORG_ID";
            public const string PR_ITEM_ID = "PR_ITEM_ID";
            public const string PR_ORG_ID = "PR_ORG_ID";
            public const string TIME_KEEPING_TYPE = "TIME_KEEPING_TYPE";
            public const string YEAR = "YEAR";
        }
        public const string PrK_Pr_Item = "PrK_Pr_Item";
        public const string Pr_Item = "Pr_Item";
        public const string Pr_ItemID = "Pr_ItemID";
        public const string Pr_ItemName = "Pr_ItemName";
        public const string Returns = "Returns";
        public const string Time_Total = "Time_Total";
    }
}
