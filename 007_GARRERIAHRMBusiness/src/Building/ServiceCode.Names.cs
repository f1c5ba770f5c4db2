// Names that Hr_Building_Provider_Manager.cs read as ServiceCode.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class ServiceCode
	{
		public const string FDT_SERVICE = "FDT_SERVICE";
	}
}
