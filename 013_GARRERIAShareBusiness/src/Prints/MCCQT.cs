namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// The tax authority's code element of an e-invoice (HDon.MCCQT); the invoice carries it empty
    /// and the authority fills it.
    /// </summary>
    public class MCCQT
    {
    }
}
