// Names that Hr_Employee_Leave_ManManager.cs reads as ConfigKeys.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConfigKeys
    {
        public const string DefaultOrganizationId = "DefaultOrganizationId";
    }
}
