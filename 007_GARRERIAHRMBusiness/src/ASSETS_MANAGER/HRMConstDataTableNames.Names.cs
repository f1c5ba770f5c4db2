// Names that Asm_MtDm_Level.cs read as HRMConstDataTableNames.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class HRMConstDataTableNames
	{
		public const string ASM_MT_DM_LEVEL = "ASM_MT_DM_LEVEL";
	}
}
