// Names that Pr_PaymentOrder.cs read as PrBankCol.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PrBankCol
    {
        public const string mDbDBCommand = "";
    }
}
