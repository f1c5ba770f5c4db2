// Names that Ht_Booking_Individual_Manager.cs reads.
namespace GARRERIA.HotelBusiness.Hotel
{
    /// <summary>
    /// DM_GUEST.IS_PRIMARY: 1 for the folio's primary guest, 0 for a companion.
    /// </summary>
    public enum IS_PRIMARY
    {
        NO = 0,
        YES = 1
    }

    /// <summary>
    /// Types of ManagerBase.InsertConfigValue.
    /// </summary>
    public static class ConfigType
    {
        public const string BOOLEAN = "BOOLEAN";
    }
}
