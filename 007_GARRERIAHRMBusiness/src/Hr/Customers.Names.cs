// Names that Hr_Employee_Contract_Temp_New.cs, Hr_Employee_Status.cs, Hr_Employee_Temp_Import.10.cs read as Customers.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Customers
    {
        public const int CALTETIX = 0;
        public const int Jalmeto = 0;
        public const int OBMEVO = 0;
    }
}
