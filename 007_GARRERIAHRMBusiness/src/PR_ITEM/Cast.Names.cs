// Names that Pr_Step_Item_Price_V1.cs read as Cast.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Cast
    {
        public const string To = "To";
    }
}
