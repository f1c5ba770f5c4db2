// Names that Dm_Employee_Reward.cs reads as DMSystem.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DMSystem
    {
        public const string DM_HOP_DONG_DANG_UP = "DM_HOP_DONG_DANG_UP";
    }
}
