// Names that Hr_Employee_Temp_Import.7.cs reads as GARRERIACustomerType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIACustomerType
    {
        public const int TALVITEC = 0;
    }
}
