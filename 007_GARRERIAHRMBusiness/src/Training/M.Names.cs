// Names that Rpt_Training_Year.cs read as M.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class M
	{
		public static class Language
		{
			public const string Date = "Date";
			public const string Month = "Month";
			public const string Year = "Year";
		}
	}
}
