// Names that Rpt_Evaluation_Plan_Org.cs read as SQL_FUNCTION.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SQL_FUNCTION
	{
		public const string SELECT_DATE_NOW_DD = "SELECT_DATE_NOW_DD";
		public const string SELECT_DATE_NOW_MM = "SELECT_DATE_NOW_MM";
		public const string SELECT_DATE_NOW_YY = "SELECT_DATE_NOW_YY";
	}
}
