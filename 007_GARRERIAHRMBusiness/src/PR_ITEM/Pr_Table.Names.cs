// Names that Pr_Sa_Qty_Year.cs read as Pr_Table.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Pr_Table
    {
        public const string TABLE_PR_SA_QTY_YEAR = "TABLE_PR_SA_QTY_YEAR";
        public const string Table_Pr_Hr_Organization = "Table_Pr_Hr_Organization";
    }
}
