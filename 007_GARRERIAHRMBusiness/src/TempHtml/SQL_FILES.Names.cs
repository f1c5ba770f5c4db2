// Names that Rpt_Evaluation_Plan_Org.cs read as SQL_FILES.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SQL_FILES
	{
		public const string TB_PER_EVALUATION_CHART_EMP = "TB_PER_EVALUATION_CHART_EMP";
		public const string TB_PER_EVALUATION_CHART_ORG = "TB_PER_EVALUATION_CHART_ORG";
		public const string TB_PER_EVALUATION_CHART_UNIT = "TB_PER_EVALUATION_CHART_UNIT";
	}
}
