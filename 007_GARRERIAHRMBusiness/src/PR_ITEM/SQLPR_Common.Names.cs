// Names that Pr_Sa_Qty_Plan.cs read as SQLPR_Common.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class SQLPR_Common
    {
        public const string ORDERBY_AZ = "ORDERBY_AZ";
    }
}
