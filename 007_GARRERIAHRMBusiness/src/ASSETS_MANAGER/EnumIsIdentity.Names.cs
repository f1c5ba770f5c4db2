// Names that Asm_MT_Schedule_Config_Job.cs, Asm_MT_Schedule_Config_Material.cs read as EnumIsIdentity.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class EnumIsIdentity
	{
		public const int IsFalse = 0;
		public const int IsTrue = 0;
	}
}
