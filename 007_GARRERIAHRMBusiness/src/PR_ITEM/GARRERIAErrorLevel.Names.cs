// Names that Pr_Sa_Qty_Year.cs read as GARRERIAErrorLevel.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class GARRERIAErrorLevel
    {
        public const string Error = "Error";
    }
}
