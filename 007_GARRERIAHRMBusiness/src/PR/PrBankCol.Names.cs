// Names that Pr_PaymentOrder.cs read as PrBankCol.X.
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PrBankCol
    {
        public static readonly DbCommand mDbDBCommand = null;
    }
}
