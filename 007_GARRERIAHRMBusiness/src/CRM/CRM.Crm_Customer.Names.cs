// Names that Crm_Customer_Support.cs reads as GARRERIA.HRMBusiness.CRM.Crm_Customer.X.
namespace GARRERIA.HRMBusiness.CRM
{
    internal static class Crm_Customer
    {
        public const string TABLE = "TABLE";
    }
}
