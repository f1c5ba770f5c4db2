// Names that Hr_Employee_Other_Enroll.cs reads as GARRERIA.ShareBusiness.Acc.Dm_Pr_DetailData.X.
namespace GARRERIA.ShareBusiness.Acc
{
    internal static class Dm_Pr_DetailData
    {
        public const string DM_PR_DETAIL_CODE = "DM_PR_DETAIL_CODE";
        public const string DM_PR_DETAIL_NAME = "DM_PR_DETAIL_NAME";
        public const string DM_PR_DETAIL_NUMBER_1 = "DM_PR_DETAIL_NUMBER_1";
        public const string DM_PR_DETAIL_PR_TYPE_DETAIL_ID = "DM_PR_DETAIL_PR_TYPE_DETAIL_ID";
        public const string DM_PR_DETAIL_REMARK = "DM_PR_DETAIL_REMARK";
        public const string DM_PR_DETAIL_TYPE = "DM_PR_DETAIL_TYPE";
    }
}
