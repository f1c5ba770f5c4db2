namespace GARRERIA.ShareBusiness.Acc
{
    public static partial class ItemType
    {
        // Item types the e-invoice export gives extra lines for (vehicles: frame and engine
        // number; shipping: the vehicle); the stored value is the name, as for the others.
        public static string CARMOTOR = "CARMOTOR";
        public static string SHIPPING = "SHIPPING";
    }
}
