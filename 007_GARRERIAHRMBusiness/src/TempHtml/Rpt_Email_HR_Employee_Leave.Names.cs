// Names that Rpt_Email_Hr_Employee_Leave_New.cs read as Rpt_Email_HR_Employee_Leave.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Rpt_Email_HR_Employee_Leave
	{
		public const string k000001_TitleC2 = "k000001_TitleC2";
		public const string k000002_TitleC1 = "k000002_TitleC1";
		public const string k000003_TitleC3 = "k000003_TitleC3";
		public const string k000004_TitleC4 = "k000004_TitleC4";
	}
}
