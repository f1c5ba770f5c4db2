// Names that Evaluation_MBO.cs read as Common_Declare.X.
namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
	internal static partial class Common_Declare
	{
		public const string AND_EMPLOYEE_ID_IN_SELECT_BRACKET = "AND_EMPLOYEE_ID_IN_SELECT_BRACKET";
		public const string BRACKET_CLOSE = "BRACKET_CLOSE";
		public const string COMMA_SQUOTE = "COMMA_SQUOTE";
		public const string DATE_FORMAT_SHORT = "DATE_FORMAT_SHORT";
		public const string DM_EMPLOYEE = "DM_EMPLOYEE";
		public const string DM_EMPLOYEE_WATCHER = "DM_EMPLOYEE_WATCHER";
		public const string DM_JOB = "DM_JOB";
		public const string DM_JOB_TITLE = "DM_JOB_TITLE";
		public const string DM_MBO_PERSPECTIVE_TYPE = "DM_MBO_PERSPECTIVE_TYPE";
		public const string DM_ORG_UNIT = "DM_ORG_UNIT";
		public const string DM_TYPE_FORM = "DM_TYPE_FORM";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EMPLOYEE_ID_GROUP = "EMPLOYEE_ID_GROUP";
		public const string EVALUATION_MBO = "EVALUATION_MBO";
		public const string ISCLOSED = "ISCLOSED";
		public const string JOB_ID = "JOB_ID";
		public const string JOB_TITLE_ID = "JOB_TITLE_ID";
		public const string JOB_TRAN_CONFIG_EMPLOYEE_STEP = "JOB_TRAN_CONFIG_EMPLOYEE_STEP";
		public const string JOB_TRAN_CONFIG_EMPLOYEE_STEP_BOTTOM = "JOB_TRAN_CONFIG_EMPLOYEE_STEP_BOTTOM";
		public const string JOB_TRAN_DETAIL = "JOB_TRAN_DETAIL";
		public const string ORG_UNIT_ID = "ORG_UNIT_ID";
		public const string SELECT_EMPLOYEE_BY_LISTJOBTITLE_UNION = "SELECT_EMPLOYEE_BY_LISTJOBTITLE_UNION";
		public const string SEMICOLON_CHAR = ";";
		public const string SINGLE_QUOTE_COMMACHAR = "SINGLE_QUOTE_COMMACHAR";
		public const string SINGLE_QUOTE_STR = "SINGLE_QUOTE_STR";
		public const string STRSTART_DATE = "STRSTART_DATE";
		public const string STRSTOP_DATE = "STRSTOP_DATE";
		public const string SYS_GROUP_COMPENSATION_POLICY_MANAGEMENT = "SYS_GROUP_COMPENSATION_POLICY_MANAGEMENT";
		public const string SYS_SHOW_JOB_TITLE = "SYS_SHOW_JOB_TITLE";
	}
}
