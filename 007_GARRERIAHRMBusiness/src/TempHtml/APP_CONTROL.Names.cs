// Names that Rpt_Email_Reset_Password.cs read as APP_CONTROL.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class APP_CONTROL
	{
		public const string EMPL_ID = "EMPL_ID";
	}
}
