// Column names of HT_MESSAGE that the hotel screens read through Ht_Message; each constant is the
// name it states.
namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Message
    {
        public const string GUEST_ID = "GUEST_ID";
        public const string MESSAGE_STATUS = "MESSAGE_STATUS";

        public static class Ht_MessageEnum
        {
            public const string PR_KEY = "PR_KEY";
            public const string ROOM_ID = "ROOM_ID";
            public const string GUEST_ID = "GUEST_ID";
            public const string GUEST_FIRST_NAME = "GUEST_FIRST_NAME";
            public const string GUEST_LAST_NAME = "GUEST_LAST_NAME";
            public const string MESSAGE_DATE = "MESSAGE_DATE";
            public const string MESSAGE_HOUR = "MESSAGE_HOUR";
            public const string MESSAGE_MINUTE = "MESSAGE_MINUTE";
            public const string MESSAGE_TIME = "MESSAGE_TIME";
            public const string MESSAGE_DESCRIPTION = "MESSAGE_DESCRIPTION";
            public const string SENDER_NAME = "SENDER_NAME";
            public const string SENDER_PHONE = "SENDER_PHONE";
            public const string RECEIVED_DATE = "RECEIVED_DATE";
            public const string RECEIVED_HOUR = "RECEIVED_HOUR";
            public const string RECEIVED_MINUTE = "RECEIVED_MINUTE";
            public const string RECEIVED_TIME = "RECEIVED_TIME";
            public const string MESSAGE_STATUS = "MESSAGE_STATUS";
        }
    }
}
