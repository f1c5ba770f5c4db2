// Tables Rpt_Invoice_Data.cs reads as Strings.X, each the name it states.
namespace GARRERIA.IIBusiness.INVM
{
    internal static class Strings
    {
        internal const string Co_Company = "Co_Company";
        internal const string EINvoice = "EINvoice";
    }
}
