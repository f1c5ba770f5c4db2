// Names that Hr_Contract_Provider_Manager.cs read as SysConfig.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class SysConfig
	{
		public static class DialectConfigs
		{
			public const string IsAcceptPrintDirectly = "IsAcceptPrintDirectly";
			public const string IsCollapseMasterDetail = "IsCollapseMasterDetail";
			public const string IsOrganizationFilter = "IsOrganizationFilter";
		}
	}
}
