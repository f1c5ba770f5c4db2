// Names that Asm_MtDm_Job.cs read as NameCommon.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class NameCommon
	{
		public const string SqlCommand = "";
	}
}
