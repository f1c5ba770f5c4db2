// Configuration value types VoucherManager passes to InsertConfigValue (BOOLEAN, INT, STRING).
namespace GARRERIA.AccBusiness.Voucher
{
    public partial class VoucherManager
    {
        public static class DataType
        {
            public const string BOOLEAN = "BOOLEAN";
            public const string INT = "INT";
            public const string STRING = "STRING";
        }
    }
}
