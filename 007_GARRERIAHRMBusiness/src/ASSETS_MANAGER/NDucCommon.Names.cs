// Names that Asm_MtDm_Job.cs read as NDucCommon.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class NDucCommon
	{
		public const int NO_INDEX_OF = 0;
	}
}
