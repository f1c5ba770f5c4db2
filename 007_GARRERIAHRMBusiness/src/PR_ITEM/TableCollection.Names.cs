// Names that Pr_Qty_Item_Plan.cs read as TableCollection.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class TableCollection
    {
        public const string PR_ITEM_QTY_PLAN = "PR_ITEM_QTY_PLAN";
    }
}
