// Members the other pieces of Dm_Send_Notification_Auto use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Send_Notification_Auto
    {
        private const string Fld_Employee_Login_Id = "Employee_Login_Id";
        private const string Fld_Employee_Login_Name = "Employee_Login_Name";
        private const string Fld_Pr_Org_Id = "Pr_Org_Id";
        private const string Fld_Pr_Org_Name = "Pr_Org_Name";
        /// <summary>The table the class stands for, read as Dm_Send_Notification_Auto.TableName where no instance is at hand.</summary>
        public new const string TableName = "Dm_Send_Notification_Auto";
    }
}
