// Names that Asm_MT_Crash_Report.cs read as Languages.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Languages
	{
		public const string JOB_DRAFT = "JOB_DRAFT";
	}
}
