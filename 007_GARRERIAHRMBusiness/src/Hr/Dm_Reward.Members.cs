// Members the other pieces of Dm_Reward use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Reward
    {
        private const string Fld_Decision_Reward_Id = "Decision_Reward_Id";
        private const string Fld_Decision_Reward_Employee_Id = "Decision_Reward_Employee_Id";
        private const string Fld_Type_Reward = "Type_Reward";
        private const string Fld_Reward_Id = "Reward_Id";
        private const string Fld_Date_Submitted = "Date_Submitted";
    }
}
