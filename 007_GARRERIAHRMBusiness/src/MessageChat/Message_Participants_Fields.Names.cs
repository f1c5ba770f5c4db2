// Names that Message_Participants.cs reads as Message_Participants_Fields.X.
namespace GARRERIA.HRMBusiness.MessageChat
{
    internal static class Message_Participants_Fields
    {
        public const string Added_When = "Added_When";
        public const string Modified_By = "Modified_By";
        public const string Modified_When = "Modified_When";
        public const string NOTIFICATION_STATUS = "NOTIFICATION_STATUS";
        public const string PARTICIPANTS_STATUS = "PARTICIPANTS_STATUS";
    }
}
