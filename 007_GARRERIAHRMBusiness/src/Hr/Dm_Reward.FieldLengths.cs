// Members the other pieces of Dm_Reward use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Reward
    {
        private const int Fld_Decision_Reward_Id_Len = 0;
        private const int Fld_Decision_Reward_Employee_Id_Len = 0;
        private const int Fld_Type_Reward_Len = 0;
        private const int Fld_Reward_Id_Len = 0;
        private const int Fld_Date_Submitted_Len = 0;
        private const string Fld_Note = "Note";
        private const int Fld_Note_Len = 0;
    }
}
