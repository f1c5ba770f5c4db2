// Members the other pieces of Dm_Send_Notification_Auto use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Send_Notification_Auto
    {
        private const string Fld_Employee_Login_Id_Len = "Employee_Login_Id_Len";
        private const string Fld_Employee_Login_Name_Len = "Employee_Login_Name_Len";
        private const string Fld_Pr_Org_Id_Len = "Pr_Org_Id_Len";
        private const string Fld_Pr_Org_Name_Len = "Pr_Org_Name_Len";
    }
}
