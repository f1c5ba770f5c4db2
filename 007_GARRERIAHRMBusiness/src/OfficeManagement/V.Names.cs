// Names that Ofm_Document_Public.cs read as V.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class V
	{
		public const string V_ADM_DM_DEPARTMENT = "V_ADM_DM_DEPARTMENT";
		public const string V_OFM_DOCUMENT_STATUS = "V_OFM_DOCUMENT_STATUS";
		public const string V_OFM_ORGANIZATION_DEPARTMENT = "V_OFM_ORGANIZATION_DEPARTMENT";
	}
}
