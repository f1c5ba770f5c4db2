// Names that Rpt_Evaluation_Plan_Org.cs read as SYS_VAR.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SYS_VAR
	{
		public const string ORG_KEY = "ORG_KEY";
	}
}
