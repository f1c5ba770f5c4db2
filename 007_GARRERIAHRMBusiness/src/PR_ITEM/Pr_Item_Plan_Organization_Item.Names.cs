// Names that Pr_Item_Plan_Organization.cs read as Pr_Item_Plan_Organization_Item.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Pr_Item_Plan_Organization_Item
    {
        public const string ITEM_ORGANIZATION_FIELD = "ITEM_ORGANIZATION_FIELD";
        public const string TableName = "TableName";
    }
}
