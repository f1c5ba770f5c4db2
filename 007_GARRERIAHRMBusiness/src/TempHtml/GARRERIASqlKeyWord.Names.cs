// Names that Rpt_Email_Send_Driver.cs read as GARRERIASqlKeyWord.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class GARRERIASqlKeyWord
	{
		public const string PR_KEY = "PR_KEY";
	}
}
