// Names that Rpt_Emai_Hr_Employee_Status_Off.cs, Rpt_Email_Hr_Employee_Leave_New.cs read as HRM.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class HRM
	{
		public const string ConditionRecordIsKeep = "ConditionRecordIsKeep";
		public const string TitleCompany = "TitleCompany";
		public const string k000001_DATE_FROM = "k000001_DATE_FROM";
		public const string k000008_Approved2 = "k000008_Approved2";
		public const string k000009_CREATED_BY = "k000009_CREATED_BY";
		public const int k000015_0 = 0;
		public const string k000185_UserCode = "k000185_UserCode";
		public const string k000232_Project_Tran_Status = "k000232_Project_Tran_Status";
		public const string k000273_Approve = "k000273_Approve";
		public const string k000274_Approved_Note = "k000274_Approved_Note";
		public const string k000275_Approved_Check = "k000275_Approved_Check";
		public const string k000276_Approved_Date = "k000276_Approved_Date";
		public const string k000277_Created_Note = "k000277_Created_Note";
		public const string k000469_PROJECT_NOTE = "k000469_PROJECT_NOTE";
		public const string k000542_CheckedCName = "k000542_CheckedCName";
		public const string k000597_CheckedDetail = "k000597_CheckedDetail";
	}
}
