// Names that Pr_Item_Category_Htl.cs read as SpName.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class SpName
    {
        public static class PR_ITEM
        {
            public const string Pr_Item_Category_Htl_Load = "Pr_Item_Category_Htl_Load";
            public const string Pr_Item_Category_Htl_LoadEmpty = "Pr_Item_Category_Htl_LoadEmpty";
        }
    }
}
