// Names that Hr_Employee_Leave_New_V2.cs reads as GARRERIACustomerCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIACustomerCollection
    {
        public const int BELDABEX = 0;
        public const int TELLAREN = 0;
    }
}
