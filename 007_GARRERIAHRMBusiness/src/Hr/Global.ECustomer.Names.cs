// Names that Hr_Employee_Address_New.cs reads as GARRERIA.Global.ECustomer.X: customer numbers as GARRERIAMain.Customer
// holds them; GARRERIA, the program's own name, is the standard program (0).
namespace GARRERIA.Global
{
    internal static class ECustomer
    {
        public const int GARRERIA = 0;
    }
}
