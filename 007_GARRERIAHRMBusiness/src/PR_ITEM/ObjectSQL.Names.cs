// Names that Pr_Item_Output.7.cs read as ObjectSQL.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class ObjectSQL
    {
        public const string Pr_Item_GetSummaryOutputData = "Pr_Item_GetSummaryOutputData";
    }
}
