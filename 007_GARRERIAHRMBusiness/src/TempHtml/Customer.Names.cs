// Names that Rpt_Email_Hr_Employee_Leave_New.cs read as Customer.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Customer
	{
		public const string Q000021_EVTANIX_DATA = "Q000021_EVTANIX_DATA";
	}
}
