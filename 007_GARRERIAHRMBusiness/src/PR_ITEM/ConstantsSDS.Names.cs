// Names that Pr_Step_Item_Price_V1.cs read as ConstantsSDS.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class ConstantsSDS
    {
        public static class Customers
        {
            public const int Mivitra = 0;
        }
    }
}
