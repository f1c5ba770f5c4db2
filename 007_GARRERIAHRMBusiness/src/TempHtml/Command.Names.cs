// Names that Rpt_Email_Hr_Employee_Leave_New.cs read as Command.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Command
	{
		public const string c000021_Datetran = "c000021_Datetran";
		public const string c000022_Datetran = "c000022_Datetran";
		public const string c000393_l5 = "c000393_l5";
		public const string c000394_l4 = "c000394_l4";
		public const string c000395_dt3 = "c000395_dt3";
		public const string c000396_dt2 = "c000396_dt2";
		public const string c000402_T2 = "c000402_T2";
		public const string c000404_L2_1 = "c000404_L2_1";
		public const string c000406_L4 = "c000406_L4";
		public const string c000408_L3 = "c000408_L3";
		public const string c000410_L2 = "c000410_L2";
		public const string c000412_T1 = "c000412_T1";
		public const string c000421_l2 = "c000421_l2";
		public const string c000424_l1 = "c000424_l1";
		public const string c000428_tw1 = "c000428_tw1";
		public const string c000430_tc1 = "c000430_tc1";
		public const string c000432_tw2 = "c000432_tw2";
		public const string c000466_ReasonName = "c000466_ReasonName";
		public const string c000501_ProjectNote = "c000501_ProjectNote";
		public const string c000502_CheckBy = "c000502_CheckBy";
		public const string c000505_ProjectNoteEnd = "c000505_ProjectNoteEnd";
		public const string c000511_Comma_And = "c000511_Comma_And";
		public const string c000518_charReplace = "c000518_charReplace";
		public const string c000520_Approve = "c000520_Approve";
		public const string c000521_subject = "c000521_subject";
		public const string c000568_DATE_TIME = "c000568_DATE_TIME";
		public const string c000679_Created_By = "c000679_Created_By";
		public const string c000758_ProjectTranNo = "c000758_ProjectTranNo";
		public const string c000760_NameCode = "c000760_NameCode";
		public const string c000790_AppoveAysto = "c000790_AppoveAysto";
		public const string c000790_CheckedAysto = "c000790_CheckedAysto";
	}
}
