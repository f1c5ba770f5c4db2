// Names that Asm_MT_Crash_Report.cs read as FilterStatement.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class FilterStatement
	{
		public const string CHEKIECTIVE_CODE = "CHEKIECTIVE_CODE";
	}
}
