// Names that Pr_Item_Output_New.cs read as CPublic.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class CPublic
    {
        public static class Col
        {
            public const string _PRICE = "_PRICE";
        }
    }
}
