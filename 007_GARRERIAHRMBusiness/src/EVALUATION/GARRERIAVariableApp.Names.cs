// Names that Hr_Employee_Kpi.cs read as GARRERIAVariableApp.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GARRERIAVariableApp
	{
		public const string DASH = "-";
		public const string EMPLOYEE_KPI = "EMPLOYEE_KPI";
		public const string EMPLOYEE_KPI_EXCLUDED_FIELDS = "EMPLOYEE_KPI_EXCLUDED_FIELDS";
		public const string MAIL_LOG_CC = "MAIL_LOG_CC";
		public const string MAIL_LOG_ERROR = "MAIL_LOG_ERROR";
		public const string MAIL_LOG_FAILED = "MAIL_LOG_FAILED";
		public const string MAIL_LOG_NOT_IN_CHECK_LIST = "MAIL_LOG_NOT_IN_CHECK_LIST";
		public const string MAIL_LOG_SEND_TO = "MAIL_LOG_SEND_TO";
		public const string MAIL_LOG_SUBJECT = "MAIL_LOG_SUBJECT";
		public const string MODULE_EVALUATION = "MODULE_EVALUATION";
		public const string MODULE_HR = "MODULE_HR";
		public const string POINT_TYPE_DEFAULT = "POINT_TYPE_DEFAULT";
		public const string SEPARATOR_MAIL = "SEPARATOR_MAIL";
		public const string TEMPLATE_ID_APPROVE_KPI = "TEMPLATE_ID_APPROVE_KPI";
		public const string TEMPLATE_ID_APPROVE_SYNTHESIS = "TEMPLATE_ID_APPROVE_SYNTHESIS";
		public const string TEMPLATE_ID_APPROVE_SYNTHESIS1 = "TEMPLATE_ID_APPROVE_SYNTHESIS1";
		public const string TEMPLATE_ID_GROUP_KPI = "TEMPLATE_ID_GROUP_KPI";
		public const string TEMPLATE_ID_GROUP_KPI1 = "TEMPLATE_ID_GROUP_KPI1";
		public const string TEMPLATE_ID_GROUP_SYNTHESIS = "TEMPLATE_ID_GROUP_SYNTHESIS";
		public const string TEMPLATE_ID_GROUP_SYNTHESIS1 = "TEMPLATE_ID_GROUP_SYNTHESIS1";
		public const string TEMPLATE_ID_NEW_KPI = "TEMPLATE_ID_NEW_KPI";
		public const string TEMPLATE_ID_NEW_SYNTHESIS = "TEMPLATE_ID_NEW_SYNTHESIS";
	}
}
