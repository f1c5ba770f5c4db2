namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Where FrmMove_Transaction moves the chosen charges: to an existing folio, to a new folio or
    /// to a room. No file of the first commit holds it; written from its caller.
    /// </summary>
    public enum MoveType
    {
        Exists,
        New,
        Room
    }
}
