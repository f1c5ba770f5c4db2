// Names that Rpt_Email_Hr_Request_Err_TimeKeeping.cs read as SystemVarsDefine.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SystemVarsDefine
	{
		public const string Canhan1 = "Canhan1";
		public const string Email_system = "Email_system";
		public const string Nvpb_name = "Nvpb_name";
		public const string Nvpb_phone = "Nvpb_phone";
		public const string Org_phone_system = "Org_phone_system";
	}
}
