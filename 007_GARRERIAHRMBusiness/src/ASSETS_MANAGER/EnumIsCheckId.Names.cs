// Names that Asm_MT_Schedule_Config_Job.cs, Asm_MT_Schedule_Config_Material.cs read as EnumIsCheckId.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class EnumIsCheckId
	{
		public const int IsFalse = 0;
		public const int IsTrue = 0;
	}
}
