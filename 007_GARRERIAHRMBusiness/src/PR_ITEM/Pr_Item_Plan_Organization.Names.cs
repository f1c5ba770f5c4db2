// Names that the callers read as Pr_Item_Plan_Organization.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Plan_Organization
    {
        public const string DAY_END_FIELD = "DAY_END_FIELD";
        public const string DAY_START_FIELD = "DAY_START_FIELD";
        public const string ITEM_PLAN_ORGANIZATION_ID_FIELD = "ITEM_PLAN_ORGANIZATION_ID_FIELD";
        public const string NAME_FIELD = "NAME_FIELD";
        public const string ORGANIZATION_ID_FIELD = "ORGANIZATION_ID_FIELD";
    }
}
