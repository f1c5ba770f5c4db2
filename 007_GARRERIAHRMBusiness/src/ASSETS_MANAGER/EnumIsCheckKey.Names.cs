// Names that Asm_MT_Schedule_Config_Job.cs, Asm_MT_Schedule_Config_Material.cs read as EnumIsCheckKey.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class EnumIsCheckKey
	{
		public const int IsFalse = 0;
	}
}
