// Names that Rpt_Leave_Hour_Import.cs read as MyParameter.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class MyParameter
	{
		public const string LOGIN_COMPANY_ID = "LOGIN_COMPANY_ID";
		public const string LOGIN_USER = "LOGIN_USER";
	}
}
