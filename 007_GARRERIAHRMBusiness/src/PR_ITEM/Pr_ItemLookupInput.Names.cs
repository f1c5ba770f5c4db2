// Names that Pr_Item_Output.LoadData.cs read as Pr_ItemLookupInput.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Pr_ItemLookupInput
    {
        public const string PR_EMPLOYEE_WAGE_TABLE = "PR_EMPLOYEE_WAGE_TABLE";
        public const string PR_ITEM_DETAIL_TABLE = "PR_ITEM_DETAIL_TABLE";
        public const string PR_ITEM_TABLE = "PR_ITEM_TABLE";
    }
}
