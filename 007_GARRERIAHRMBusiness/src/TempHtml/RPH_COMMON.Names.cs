// Names that Rpt_Leave_Hour_Import.cs read as RPH_COMMON.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class RPH_COMMON
	{
		public const string LOGIN_COMPANY_ID_SYS = "LOGIN_COMPANY_ID_SYS";
		public const string SYS_DATE = "SYS_DATE";
	}
}
