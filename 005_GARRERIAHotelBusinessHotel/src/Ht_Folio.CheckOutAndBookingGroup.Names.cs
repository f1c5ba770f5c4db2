// Names that Ht_Folio.CheckOutAndBookingGroup.cs reads.
namespace GARRERIA.HotelBusiness.Hotel
{
    /// <summary>
    /// Kinds of data-log entries; COMMAND logs a command to replay on the other sites.
    /// </summary>
    public enum EntryType
    {
        COMMAND
    }
}
