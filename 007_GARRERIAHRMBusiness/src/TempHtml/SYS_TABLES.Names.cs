// Names that Rpt_Evaluation_Plan_Org.cs read as SYS_TABLES.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SYS_TABLES
	{
		public const string TB_PER_EVALUATION_PLAN_ORG = "TB_PER_EVALUATION_PLAN_ORG";
	}
}
