// Names that Pr_Item_Plan_Organization.cs read as AppReference.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class AppReference
    {
        public const string ACTIVE_FIELD = "ACTIVE_FIELD";
        public const string CHANGEDBY_FIELD = "CHANGEDBY_FIELD";
        public const string CREATEDON_FIELD = "CREATEDON_FIELD";
        public const string NODE_FIELD = "NODE_FIELD";
        public const string View_Pr_Item_Plan_Organization_Web_Range = "View_Pr_Item_Plan_Organization_Web_Range";
    }
}
