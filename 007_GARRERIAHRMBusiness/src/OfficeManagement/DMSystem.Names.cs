// Names that Ofm_Document_Public.cs read as DMSystem.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class DMSystem
	{
		public const string DM_OFM_IS_USING_STEP = "DM_OFM_IS_USING_STEP";
		public const string DM_OFM_IS_USING_STEP_SPECIAL = "DM_OFM_IS_USING_STEP_SPECIAL";
	}
}
