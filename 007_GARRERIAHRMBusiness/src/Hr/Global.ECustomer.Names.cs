// Names that Hr_Employee_Address_New.cs reads as GARRERIA.Global.ECustomer.X.
namespace GARRERIA.Global
{
    internal static class ECustomer
    {
        public const string GARRERIA = "GARRERIA";
    }
}
