// Names that Pr_Item_Output_New.cs read as ResultType.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class ResultType
    {
        public const string PR_ITEM_OUTPUT_NEW = "PR_ITEM_OUTPUT_NEW";
    }
}
