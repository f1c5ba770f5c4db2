// Names that Rpt_Email_Hr_Employee_Leave_New.cs read as RptCommand.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class RptCommand
	{
		public const string k000003_Rpt_Email_Hr_Employee_Leave_New = "k000003_Rpt_Email_Hr_Employee_Leave_New";
	}
}
