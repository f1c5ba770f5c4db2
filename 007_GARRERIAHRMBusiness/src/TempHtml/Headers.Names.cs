// Names that Rpt_Email_Reset_Password.cs read as Headers.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Headers
	{
		public const string WORK_EMAIL = "WORK_EMAIL";
	}
}
