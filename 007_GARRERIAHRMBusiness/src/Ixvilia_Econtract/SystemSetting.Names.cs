// Names that GARRERIAHrmBussinessApi.cs read as SystemSetting.X.
namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
	internal static partial class SystemSetting
	{
		public const string DMPROJECTRES = "DMPROJECTRES";
		public const string FTSRES = "FTSRES";
	}
}
