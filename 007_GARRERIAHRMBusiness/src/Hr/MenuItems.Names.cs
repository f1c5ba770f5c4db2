// Names that Hr_Employee_Contract.AutoContractNo.cs reads as MenuItems.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MenuItems
    {

        internal static class Customer
        {
            public const int TELTAVEX = 0;
        }
    }
}
