// Names that Pr_Sa_Qty_Plan.cs read as Pr_Common.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Pr_Common
    {
        public const string DAY_END = "DAY_END";
        public const string DAY_START = "DAY_START";
        public const string ID = "ID";
        public const int ROW_VALIDATION_START = 0;
        public const int ROW_VALIDATION_STEP = 0;
        public const string TableDm_Organition = "TableDm_Organition";
        public const string TableGb_Item = "TableGb_Item";
        public const string TableHr_Shift = "TableHr_Shift";
        public const string TablePr_Hr_Organization = "TablePr_Hr_Organization";
    }
}
