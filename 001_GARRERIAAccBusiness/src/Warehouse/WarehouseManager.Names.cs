// Table names WarehouseManager.AverageCostDeleteInData.cs reads through DataName.
namespace GARRERIA.AccBusiness.Warehouse
{
    public partial class WarehouseManager
    {
        public static class DataName
        {
            public const string DM_ORGANIZATION = "DM_ORGANIZATION";
            public const string WAREHOUSE = "WAREHOUSE";
        }
    }
}
