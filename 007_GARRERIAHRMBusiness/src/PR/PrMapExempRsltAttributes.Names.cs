// Names that Pr_PaymentOrder.cs read as PrMapExempRsltAttributes.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PrMapExempRsltAttributes
    {
        public const string DAY_END = "DAY_END";
        public const string DAY_START = "DAY_START";
    }
}
