// Members the other pieces of Dm_Form_Rewards_Faults use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Form_Rewards_Faults
    {
        private static readonly string mFormDm_Form_RewardKey = "Dm_Form_Rewards_Faults";
    }
}
