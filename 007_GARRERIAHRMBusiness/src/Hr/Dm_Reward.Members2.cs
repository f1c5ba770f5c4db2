// Members the other pieces of Dm_Reward use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Reward
    {
        private const string Fld_Decision_Reward_Id_Len = "Decision_Reward_Id_Len";
        private const string Fld_Decision_Reward_Employee_Id_Len = "Decision_Reward_Employee_Id_Len";
        private const string Fld_Type_Reward_Len = "Type_Reward_Len";
        private const string Fld_Reward_Id_Len = "Reward_Id_Len";
        private const string Fld_Date_Submitted_Len = "Date_Submitted_Len";
    }
}
