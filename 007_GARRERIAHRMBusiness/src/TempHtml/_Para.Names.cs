// Names that Rpt_Email_Reset_Password.cs read as _Para.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class _Para
	{
		public const string AdminGeneral = "AdminGeneral";
		public const string EMAIL = "EMAIL";
		public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
		public const string NAME_ = "NAME_";
		public const string RECEIVE_EMPLID_HEADER = "RECEIVE_EMPLID_HEADER";
		public const string SEND_MAIL = "SEND_MAIL";
		public const string SendEmailProvidedEmail = "SendEmailProvidedEmail";
		public const string USER_ID = "USER_ID";
		public const string _FORGET_VIEW_TEMPFORMAT5Email = "_FORGET_VIEW_TEMPFORMAT5Email";
		public const string _RECEIVE_EMPLID_HEADER_ = "_RECEIVE_EMPLID_HEADER_";
		public const string _REQUEST_EMPLID_HEADER_ = "_REQUEST_EMPLID_HEADER_";
		public const string pOTP = "pOTP";
		public const string p_Email = "p_Email";
		public const string p_HRM_FORGET_CODE = "p_HRM_FORGET_CODE";
		public const string p_OTP = "p_OTP";
		public const string p_STAFF_CODE = "p_STAFF_CODE";
		public const string p_USER_ID = "p_USER_ID";
		public const string p_WORK_EMAIL = "p_WORK_EMAIL";
		public const string p_current_date = "p_current_date";
	}
}
