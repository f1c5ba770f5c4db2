namespace GARRERIA.ShareBusiness.Prints
{
    public static partial class PrintAdjust
    {
        // An ADJUST_TYPE code the invoice forms compare with; the value is the name, as the others.
        public static string CKTMERROR = "CKTMERROR";
    }
}
