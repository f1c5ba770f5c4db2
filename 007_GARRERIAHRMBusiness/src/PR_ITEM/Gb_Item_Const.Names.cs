// Names that Pr_Sa_Qty_Plan.cs read as Gb_Item_Const.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Gb_Item_Const
    {
        public const string ItemKey = "ItemKey";
    }
}
