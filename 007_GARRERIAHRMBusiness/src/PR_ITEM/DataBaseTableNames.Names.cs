// Names that Pr_Item_Output_Sap.cs read as DataBaseTableNames.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class DataBaseTableNames
    {
        public const string PrItemOutputSapTableName = "PrItemOutputSapTableName";
    }
}
