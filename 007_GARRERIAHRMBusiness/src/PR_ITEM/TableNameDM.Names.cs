// Names that Pr_Sa_Qty_Year.cs read as TableNameDM.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class TableNameDM
    {
        public const string Table_Dm_Organization = "Table_Dm_Organization";
    }
}
