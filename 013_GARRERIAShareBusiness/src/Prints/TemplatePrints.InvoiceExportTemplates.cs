namespace GARRERIA.ShareBusiness.Prints
{
    public static partial class TemplatePrints
    {
        // The further print templates the invoice export reads; numbered as MAU1 to MAU6 are.
        public static string MAU7 = "7";
        public static string MAU8 = "8";
        public static string MAU9 = "9";
        public static string MAU10 = "10";
    }
}
