// Names that Pr_Item_Output_New_V1.cs read as HRM_DM.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class HRM_DM
    {
        public const string HRM_PR_ITEM_OUTPUT_NEW_TABLE = "HRM_PR_ITEM_OUTPUT_NEW_TABLE";
    }
}
