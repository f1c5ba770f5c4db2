// Names that Rpt_Billing.cs read as Report_Critizeria.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Report_Critizeria
	{
		public const string msKEY_CLIENT_ADDRESS = "msKEY_CLIENT_ADDRESS";
		public const string msKEY_CLIENT_COUNTRY = "msKEY_CLIENT_COUNTRY";
		public const string msKEY_CLIENT_SLOGAN = "msKEY_CLIENT_SLOGAN";
		public const string msKEY_CLIENT_TLTE = "msKEY_CLIENT_TLTE";
		public const string msKEY_TODAY_PANAME = "msKEY_TODAY_PANAME";
	}
}
