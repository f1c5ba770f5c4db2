// Names that Crm_Customer_Support.cs reads as GARRERIA.HRMBusiness.Cat_Status.X.
namespace GARRERIA.HRMBusiness
{
    internal static class Cat_Status
    {
        public const string CODE = "CODE";
        public const string TABLE = "TABLE";
    }
}
