// Column names that the hotel screens read through Ht_Folio; each constant is the name it states.
namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Folio
    {
        public const string ROOM_ID = "ROOM_ID";
        public const string GUEST_ID = "GUEST_ID";
    }
}
