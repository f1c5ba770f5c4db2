// Names that Pr_Qty_Item_Plan.cs read as HelpNumber.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class HelpNumber
    {
        public const int ZERO = 0;
    }
}
