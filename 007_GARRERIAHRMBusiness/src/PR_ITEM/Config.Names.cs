// Names that Pr_Sa_Qty_Plan.cs read as Config.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Config
    {
    }
}
