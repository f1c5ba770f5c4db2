// Names that Hr_Notifications_Config.Send_Notification.cs reads as EmailSend.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class EmailSend
    {
        public const string GARRERIA_DateTime_Format = "";
        public const string GARRERIA_Float_Format = "";
        public const string GARRERIA_Int_Format = "";
        public const string SMS_Defined = "SMS_Defined";
    }
}
