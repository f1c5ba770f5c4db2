// Names that Rpt_Evaluation_Plan_Org.cs read as SYS_FIELDS.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SYS_FIELDS
	{
		public const string PR_KEY = "PR_KEY";
	}
}
