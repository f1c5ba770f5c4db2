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
        /// <summary>The table the class stands for, read as Dm_Reward.TableName where no instance is at hand.</summary>
        public new const string TableName = "Dm_Reward";
    }
}
