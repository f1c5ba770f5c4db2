// Names that Pr_Sa_Qty_Plan.cs read as SQLCommon.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class SQLCommon
    {
        public const string PortalGuidKey = "PortalGuidKey";
        public const string ValueByPrOrgid = "ValueByPrOrgid";
        public const string ValueByTimekeepingType = "ValueByTimekeepingType";
        public const string where = "";
    }
}
