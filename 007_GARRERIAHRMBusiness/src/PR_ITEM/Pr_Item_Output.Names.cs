// Names that the callers read as Pr_Item_Output.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output
    {
        public const string PR_ITEM_TABLE = "PR_ITEM_TABLE";
    }
}
