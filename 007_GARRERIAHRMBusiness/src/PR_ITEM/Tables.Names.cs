// Names that Pr_Item_Date_In.cs, Pr_Item_Output_New.cs read as Tables.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Tables
    {
        public const string DM_PR_STEP_ITEM_PRICE = "DM_PR_STEP_ITEM_PRICE";
        public const string Pr_Item_Date_In = "Pr_Item_Date_In";
    }
}
