// Names that Hr_Candidates_Info.cs, Hr_Candidates_Info_New_Temp.cs read as Tables.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Tables
	{
		public const string DM_PROVIDER = "DM_PROVIDER";
		public const string HR_CANDIDATES_INFO = "HR_CANDIDATES_INFO";
		public const string HR_CANDIDATES_REC_STATUS = "HR_CANDIDATES_REC_STATUS";
		public const string HR_CANDIDATES_ROUND = "HR_CANDIDATES_ROUND";
		public const string HR_EMPLOYEE = "HR_EMPLOYEE";
		public const string HR_PLAN = "HR_PLAN";
		public const string HR_RECRUITMENT_PLAN = "HR_RECRUITMENT_PLAN";
		public const string SYS_BANK = "SYS_BANK";
		public const string SYS_GENERAL_CONDITION = "SYS_GENERAL_CONDITION";
		public const string SYS_NATION = "SYS_NATION";
		public const string SYS_RELIGIONS = "SYS_RELIGIONS";
		public const string VIEW_MARITAL = "VIEW_MARITAL";
		public const string VIEW_NATIONALITY = "VIEW_NATIONALITY";
		public const string V_COMMUNES = "V_COMMUNES";
		public const string V_DISTRICT = "V_DISTRICT";
		public const string V_PROVINCES = "V_PROVINCES";
		public const string V_SEX_HR = "V_SEX_HR";
	}
}
