// Names that Pr_Item_Output.CalculateNewSalary.cs read as TablePlan.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class TablePlan
    {
        public const string PR_ITEM = "PR_ITEM";
        public const string PR_ITEM_LIST = "PR_ITEM_LIST";
        public const string Pr_ItemOutputOT = "Pr_ItemOutputOT";
    }
}
