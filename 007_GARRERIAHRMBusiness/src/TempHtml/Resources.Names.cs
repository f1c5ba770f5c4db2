// Names that Rpt_Email_Hr_Employee_Leave_New.cs read as Resources.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Resources
	{
		public const string k091482 = "";
		public const string k091520 = "";
		public const string k091646 = "";
		public const string k091728 = "";
		public const string k091810 = "";
		public const string k091943 = "";
		public const string k092075 = "";
		public const string k092158 = "";
		public const string k092237 = "";
	}
}
