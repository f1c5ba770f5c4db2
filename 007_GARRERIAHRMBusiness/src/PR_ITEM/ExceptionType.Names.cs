// Names that Pr_Sa_Qty_Plan.cs read as ExceptionType.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class ExceptionType
    {
        public const string DATA_VALIDATE_ERROR = "DATA_VALIDATE_ERROR";
        public const string PR_PRORGID_NULL = "PR_PRORGID_NULL";
    }
}
