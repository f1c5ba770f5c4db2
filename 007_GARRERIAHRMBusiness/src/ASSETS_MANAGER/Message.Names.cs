// Names that Asm_MT_Crash_Report.cs read as Message.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Message
	{
		public const string Systems = "Systems";
	}
}
