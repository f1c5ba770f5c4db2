// Names that Pr_Item_Output.LoadData.cs read as Pr_Item.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Pr_Item
    {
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
    }
}
