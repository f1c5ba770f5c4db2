// Names that Hr_Candidates_Position_New.cs ... read as Const.X.Y.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Const
	{
		public static class CharMark
		{
			public const string SEMICOLON_SPACE = "SEMICOLON_SPACE";
		}
		public static class ColumName
		{
			public const string ACCEPTED = "ACCEPTED";
			public const string ACCEPT_RECIPT = "ACCEPT_RECIPT";
			public const string AND = "";
			public const string ASSIGNMENT_DATE_FROM = "ASSIGNMENT_DATE_FROM";
			public const string CANDIDATES_EMAIL = "CANDIDATES_EMAIL";
			public const string CANDIDATES_ID = "CANDIDATES_ID";
			public const string DESCRIPTION = "";
			public const string EMAIL = "EMAIL";
			public const string EMPLOYEE_ID = "EMPLOYEE_ID";
			public const string NOTE = "NOTE";
			public const string NULL_SELECT = "NULL_SELECT";
			public const string ORGANIZATION_ID = "ORGANIZATION_ID";
			public const string POSITION_ID = "POSITION_ID";
			public const string PR_KEY = "PR_KEY";
			public const string REASON = "REASON";
			public const string RECEPTION_STATUS = "RECEPTION_STATUS";
			public const string RECRUITMENT_POSITION_ID = "RECRUITMENT_POSITION_ID";
			public const string REC_STATUS = "REC_STATUS";
			public const string REGISTOR_ID = "REGISTOR_ID";
			public const string RESULT = "RESULT";
			public const string ROUND = "ROUND";
			public const string ROUND_PATERN = "ROUND_PATERN";
			public const string ROUND_TIME = "ROUND_TIME";
			public const string ROUND_TIME_INTERVIEW = "ROUND_TIME_INTERVIEW";
			public const string ROUND_TIME_TEST = "ROUND_TIME_TEST";
			public const string ROUND_TYPE = "ROUND_TYPE";
			public const string SELECTED_ROUND = "SELECTED_ROUND";
			public const string STATUS = "STATUS";
			public const string TEMPLATE_CODE = "TEMPLATE_CODE";
			public const string TYPE = "TYPE";
			public const string USER_INFO_ID = "USER_INFO_ID";
			public const string _NAME = "_NAME";
		}
		public static class ColumnNameCanBeChange
		{
			public const string WAS_SEND = "WAS_SEND";
		}
		public static class CompanyColumnName
		{
			public const string CHOOSE = "CHOOSE";
		}
		public static class LogType
		{
			public const string HR_CANDIDATES_POSITION = "HR_CANDIDATES_POSITION";
		}
		public static class ResoureFinal
		{
			public const string ERROR = "ERROR";
			public const string FROM = "";
			public const string GN_LOOKUP_CONST = "GN_LOOKUP_CONST";
			public const string HR_CANDIDATES_POSITION_EMAIL = "HR_CANDIDATES_POSITION_EMAIL";
			public const string HR_CANDIDATES_POSITION_REC_STATUS = "HR_CANDIDATES_POSITION_REC_STATUS";
			public const string LABEL_INTERVIEW_ROUND = "LABEL_INTERVIEW_ROUND";
			public const string LABEL_TEST_ROUND = "LABEL_TEST_ROUND";
			public const string TO = "TO";
		}
		public static class RoundPatern
		{
			public const string APPROVED = "APPROVED";
		}
		public static class SearchField
		{
			public const string GN_LOOKUP = "GN_LOOKUP";
			public const string GN_LOOKUP_CONDITION_DETAIL = "GN_LOOKUP_CONDITION_DETAIL";
			public const string HR_CANDIDATES_EMAIL_TEMPLATE = "HR_CANDIDATES_EMAIL_TEMPLATE";
			public const string HR_LEVEL_PERMISSION = "HR_LEVEL_PERMISSION";
		}
		public static class SearchFieldProc
		{
			public const string HR_CANDIDATES_INFO = "HR_CANDIDATES_INFO";
			public const string HR_RECRUITMENT_POSITION = "HR_RECRUITMENT_POSITION";
		}
		public static class SearhWhere
		{
			public const string CANDIDATES_POSITION = "CANDIDATES_POSITION";
			public const string CHECK_CANDIDATES_PR_KEY = "CHECK_CANDIDATES_PR_KEY";
			public const string JOB_RECRUITMENT_PLANS = "JOB_RECRUITMENT_PLANS";
			public const string RECEIVE_MAIL_GROUP = "RECEIVE_MAIL_GROUP";
			public const string SWICTH_CANDIDATES_POSITION = "SWICTH_CANDIDATES_POSITION";
			public const string TEMPLATE_EMAIL = "TEMPLATE_EMAIL";
			public const string VALIDATIONS = "VALIDATIONS";
		}
		public static class TableName
		{
			public const string GET_RESULT = "GET_RESULT";
			public const string GET_TABLE = "GET_TABLE";
			public const string GN_LOOKUP = "GN_LOOKUP";
			public const string HR_CANDIDATES_INFO = "HR_CANDIDATES_INFO";
			public const string HR_CANDIDATES_NC_CONDITION = "HR_CANDIDATES_NC_CONDITION";
			public const string HR_CANDIDATES_NC_TYPE_EMAIL_TEMPLATE = "HR_CANDIDATES_NC_TYPE_EMAIL_TEMPLATE";
			public const string HR_CANDIDATES_POSITION = "HR_CANDIDATES_POSITION";
			public const string HR_CANDIDATES_STATUS = "HR_CANDIDATES_STATUS";
			public const string HR_EMAIL_HISTORY = "HR_EMAIL_HISTORY";
			public const string HR_EMPLOYEE = "HR_EMPLOYEE";
			public const string HR_LEVEL_PERMISSION = "HR_LEVEL_PERMISSION";
			public const string HR_RECRUITER_RECEIVE_MAIL = "HR_RECRUITER_RECEIVE_MAIL";
			public const string HR_RECRUITMENT_PLANS = "HR_RECRUITMENT_PLANS";
			public const string HR_RECRUITMENT_POSITION = "HR_RECRUITMENT_POSITION";
		}
		public static class TemplateCode
		{
			public const string HR_TT_RJ_NC_001 = "HR_TT_RJ_NC_001";
			public const string HR_TT_RJ_NC_002 = "HR_TT_RJ_NC_002";
		}
		public static class TypeNCTemplate
		{
			public const string ACCEPTED = "ACCEPTED";
			public const string REJECT = "REJECT";
		}
	}
}
