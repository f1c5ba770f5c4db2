// Names that Rpt_Msg_Hr_Business_Travel.cs read as GlobalVars.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class GlobalVars
	{
		public const string HTTP_HRM_WB = "HTTP_HRM_WB";
		public const string URL_WEBSITE = "URL_WEBSITE";
	}
}
