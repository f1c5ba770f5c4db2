// Members the other pieces of Dm_Send_Notification_Auto use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Send_Notification_Auto
    {
        private const int Fld_Employee_Login_Id_Len = 0;
        private const int Fld_Employee_Login_Name_Len = 0;
        private const int Fld_Pr_Org_Id_Len = 0;
        private const int Fld_Pr_Org_Name_Len = 0;
        private const string Fld_Note = "Note";
        private const int Fld_Note_Len = 0;
    }
}
