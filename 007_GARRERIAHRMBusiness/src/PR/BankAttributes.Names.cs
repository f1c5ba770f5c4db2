// Names that Pr_PaymentOrder.cs read as BankAttributes.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class BankAttributes
    {
        public const string BANK_ID = "BANK_ID";
    }
}
