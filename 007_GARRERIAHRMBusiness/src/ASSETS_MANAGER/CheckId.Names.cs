// Names that Asm_MtDm_Level.cs read as CheckId.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class CheckId
	{
		public const bool No = false;
		public const bool Yes = false;
	}
}
