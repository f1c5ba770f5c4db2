// Names that Pr_Item_Quantity.cs read as ErrorCode.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class ErrorCode
    {
        public const string ERR_1 = "ERR_1";
        public const string ERR_20002 = "ERR_20002";
    }
}
