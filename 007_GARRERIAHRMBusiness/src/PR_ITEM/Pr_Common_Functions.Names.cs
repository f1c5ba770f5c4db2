// Names that Pr_Sa_Qty_Plan.cs read as Pr_Common_Functions.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Pr_Common_Functions
    {
        public const string LoadCommandByYear = "";
    }
}
