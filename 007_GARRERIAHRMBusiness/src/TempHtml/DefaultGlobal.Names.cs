// Names that Rpt_Email_Hr_Plan_OverTime_New_V1.cs read as DefaultGlobal.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class DefaultGlobal
	{
		public const string COMPANY_ADDRESS = "COMPANY_ADDRESS";
		public const string COMPANY_ENGLISH_FULLNAME = "COMPANY_ENGLISH_FULLNAME";
		public const string COMPANY_PHONE = "COMPANY_PHONE";
		public const string WEB_LINK_API_NAME = "WEB_LINK_API_NAME";
		public const string WEB_LINK_APPLICATION_NAME = "WEB_LINK_APPLICATION_NAME";
	}
}
