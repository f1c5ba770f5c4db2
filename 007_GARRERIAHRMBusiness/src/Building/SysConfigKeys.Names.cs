// Names that Hr_Contract_Provider_Manager.cs read as SysConfigKeys.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class SysConfigKeys
	{
		public const string AcceptPrintDirectly = "AcceptPrintDirectly";
		public const string CollapseMasterDetail = "CollapseMasterDetail";
	}
}
