// Names that Rpt_Email_Hr_Employee_Leave_New.cs read as SqlQueryRefer.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SqlQueryRefer
	{
		public const string k000004_rpt_SELECT = "k000004_rpt_SELECT";
		public const string k000017_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE_NOPIC = "k000017_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE_NOPIC";
		public const string k000018_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE_NOPIC_APP = "k000018_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE_NOPIC_APP";
		public const string k000021_Rpt_Email_Hr_Employee_Check_Multi_Table = "k000021_Rpt_Email_Hr_Employee_Check_Multi_Table";
		public const string k000022_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE = "k000022_Rpt_Email_Hr_Employee_Leave_New_Project_NOTE";
		public const string k000030_Rpt_Email_Hr_Employee_Leave_New_Project_R_CheckDate_ActualDate = "k000030_Rpt_Email_Hr_Employee_Leave_New_Project_R_CheckDate_ActualDate";
		public const string k000031_Rpt_Email_Hr_Employee_Leave_New_Project_R_CheckDatePo_Approve_Date = "k000031_Rpt_Email_Hr_Employee_Leave_New_Project_R_CheckDatePo_Approve_Date";
	}
}
