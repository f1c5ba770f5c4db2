// Names that Hr_Contract_Provider_Manager.cs read as SysConfigGroups.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class SysConfigGroups
	{
		public const string Common = "Common";
	}
}
