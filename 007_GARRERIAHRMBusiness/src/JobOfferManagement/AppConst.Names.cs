// Names that Job_Tran_Message.ObjectSwitch.cs read as AppConst.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class AppConst
	{
		public const string FIELD_PR_KEY = "FIELD_PR_KEY";
		public static class TemplateReport
		{
			public const string CHECKINOUT_IMPORT_WEB = "CHECKINOUT_IMPORT_WEB";
			public const string LEAVE_IMPORT_HOURWEB = "LEAVE_IMPORT_HOURWEB";
			public const string LEAVE_IMPORT_WEB = "LEAVE_IMPORT_WEB";
			public const string PLAN_OVERTIME_IMPORT_WEB = "PLAN_OVERTIME_IMPORT_WEB";
			public const string ROUTE_MANAGEMENT = "ROUTE_MANAGEMENT";
		}
	}
}
