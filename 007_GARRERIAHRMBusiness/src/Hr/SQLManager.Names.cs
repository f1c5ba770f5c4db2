// Names that Dm_Employee_Reward.cs reads as SQLManager.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SQLManager
    {
        public const string Get_DM_Hop_Dong_Dang_Sua = "Get_DM_Hop_Dong_Dang_Sua";
    }
}
