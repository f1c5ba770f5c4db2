// Names that Pr_Sa_Qty_Plan.cs read as SQLHr_Shift.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class SQLHr_Shift
    {
        public const string GetCommand_Shift = "";
    }
}
