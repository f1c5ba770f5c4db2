// Names that Rpt_Email_Plan_Overtime_V3.cs read as Hr_Employee_Leave_Status.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Hr_Employee_Leave_Status
	{
		public const string NotOK = "NotOK";
		public const string OK = "OK";
		public const string Wait = "Wait";
	}
}
