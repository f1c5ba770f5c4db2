// Names that Pr_PaymentOrder.cs read as OrganizationAttributes.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class OrganizationAttributes
    {
        public const string ORG_NAME = "ORG_NAME";
    }
}
