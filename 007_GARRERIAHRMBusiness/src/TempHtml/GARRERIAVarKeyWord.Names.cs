// Names that Rpt_Email_Send_Driver.cs read as GARRERIAVarKeyWord.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class GARRERIAVarKeyWord
	{
		public const string CHI_NHANH_KHACH_HANG = "CHI_NHANH_KHACH_HANG";
		public const string REPORT_TITLE = "REPORT_TITLE";
	}
}
