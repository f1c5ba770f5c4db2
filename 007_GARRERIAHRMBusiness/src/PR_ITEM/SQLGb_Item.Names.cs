// Names that Pr_Sa_Qty_Plan.cs read as SQLGb_Item.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class SQLGb_Item
    {
        public const string LoadCommand = "";
    }
}
