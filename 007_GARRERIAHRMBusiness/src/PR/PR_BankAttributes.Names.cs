// Names that Pr_PaymentOrder.cs read as PR_BankAttributes.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PR_BankAttributes
    {
        public const string ENG_NAME = "ENG_NAME";
        public const string VIE_NAME = "VIE_NAME";
    }
}
