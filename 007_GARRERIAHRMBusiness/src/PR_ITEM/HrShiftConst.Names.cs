// Names that Pr_Sa_Qty_Plan.cs read as HrShiftConst.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class HrShiftConst
    {
        public const string ShiftKey = "ShiftKey";
    }
}
