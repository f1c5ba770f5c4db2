// Names that Asm_Assets_Maintenance_Plan.cs read as GARRERIAConstant.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class GARRERIAConstant
	{
		public const string DateFormatSql = "";
		public const string YearMothDateFormat = "YearMothDateFormat";
		public const string YearMothDayFormat = "YearMothDayFormat";
		public static class TableName
		{
			public const string Asm_MT_Crash_Report = "Asm_MT_Crash_Report";
		}
	}
}
