// Names that Rpt_Email_Rec_Determination.cs read as Constant.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Constant
	{
		public const string REPLACECECONDITION = "REPLACECECONDITION";
		public static class SystemVars_g12
		{
			public const string LANGUAGE_NUMBER_COLUMN_NAME = "LANGUAGE_NUMBER_COLUMN_NAME";
		}
	}
}
