// Names that Hr_Notifications_Config.Send_Notification.cs reads as ApplicationVariable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ApplicationVariable
    {
        public const string GARRERIA_ActionServiceUser_ID = "GARRERIA_ActionServiceUser_ID";
        public const string GARRERIA_ActionServiceUser_Name = "GARRERIA_ActionServiceUser_Name";
    }
}
