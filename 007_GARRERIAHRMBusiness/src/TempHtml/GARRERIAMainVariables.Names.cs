// Names that Rpt_Email_TaskAssign.cs read as GARRERIAMainVariables.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class GARRERIAMainVariables
	{
		public const string SYS_DATE_FULL_STANDARD = "SYS_DATE_FULL_STANDARD";
	}
}
