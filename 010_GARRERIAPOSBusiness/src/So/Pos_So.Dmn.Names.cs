// Table and column names that Pos_So.cs reads; each constant is the name it states.
namespace GARRERIA.ShareBusiness.Dmn
{
    public static class FRA_DM_PR_DETAIL
    {
        public const string PR_DETAIL_ID = "PR_DETAIL_ID";
    }
}
