// Names that Ofm_Document_Public.cs read as SystemConst.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class SystemConst
	{
		public const bool ORGANIZATION_FILTER = false;
	}
}
