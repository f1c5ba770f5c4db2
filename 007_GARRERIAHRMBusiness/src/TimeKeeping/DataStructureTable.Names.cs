// Names that Pr_Item_Category.cs read as DataStructureTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DataStructureTable
    {
        public const string PROC_LOAD_PR_ITEM_CATEGORY = "";
        public const string PROC_LOAD_PR_ITEM_CATEGORY_EMPTY = "";
        public const string PR_ITEM_CATEGORY = "PR_ITEM_CATEGORY";
    }
}
