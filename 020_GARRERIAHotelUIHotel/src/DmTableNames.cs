namespace GARRERIA.HotelUI.Hotel
{
    // Names of tables and columns that FrmHotel_Message_List reads (DataSet.Tables[...], grid
    // columns, the organisation filter). No file of the first commit holds these classes; each
    // constant is the name it states.

    public static class DmRoom
    {
        public const string DM_ROOM = "DM_ROOM";
        public const string ROOM_ID = "ROOM_ID";
        public const string ROOM_NAME = "ROOM_NAME";
    }

    public static class DmGuest
    {
        public const string DM_GUEST = "DM_GUEST";
        public const string GUEST_ID = "GUEST_ID";
        public const string GUEST_FIRST_NAME = "GUEST_FIRST_NAME";
        public const string GUEST_LAST_NAME = "GUEST_LAST_NAME";
    }

    public static class DmOrganization
    {
        public const string DM_ORGANIZATION = "DM_ORGANIZATION";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
    }
}
