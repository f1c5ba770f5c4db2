// Names that Pr_Sa_Qty_Plan.cs read as SQLPR_Common_Functions.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class SQLPR_Common_Functions
    {
        public const string LoadCommandPr_Sa_Qty_Plan_InfoBeforeSpread = "";
    }
}
