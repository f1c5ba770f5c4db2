// Names that Rpt_Email_Dg_Shift_Handover.cs read as GARRERIADefine.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class GARRERIADefine
	{
		public const string v_ACCESS_TOKEN = "v_ACCESS_TOKEN";
		public const string v_Organ_Name_Vietnamese = "v_Organ_Name_Vietnamese";
		public const string v_SERVER_TIME = "v_SERVER_TIME";
		public const string v_logon_PRKEY_DEPT = "v_logon_PRKEY_DEPT";
		public const string v_logon_Username = "v_logon_Username";
	}
}
