// Names that Job_Tran_Config_Employee_Step.GetDataInformation.cs read as Job_Tran_Step.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Tran_Step
	{
		public const string APPROVEDNOTE_FLD = "APPROVEDNOTE_FLD";
		public const string APPROVEDSTATUSDATE_FLD = "APPROVEDSTATUSDATE_FLD";
		public const string APPROVED_DATE = "APPROVED_DATE";
		public const string CHECK_STEP = "CHECK_STEP";
		public const string COMAPRED_DATE = "COMAPRED_DATE";
		public const string CONTACTRET_FLD = "CONTACTRET_FLD";
		public const string CREATED_DATE = "CREATED_DATE";
		public const string DEPOSIT_CODE = "DEPOSIT_CODE";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string LAST_UPDATED_DATE = "LAST_UPDATED_DATE";
		public const string NORMAL = "NORMAL";
		public const string NOTE_FLD = "NOTE_FLD";
		public const string PARENT_CODE = "PARENT_CODE";
		public const string REFUSE = "REFUSE";
		public const string REQUESTEDNOTE_FLD = "REQUESTEDNOTE_FLD";
		public const string REQUESTEDSTATUSDATE_FLD = "REQUESTEDSTATUSDATE_FLD";
		public const string STATUSDATE_FLD = "STATUSDATE_FLD";
		public const string STATUS_FLD = "STATUS_FLD";
		public const string STATUS_ID = "STATUS_ID";
		public const string TIKPROCESS_ID = "TIKPROCESS_ID";
		public const string USER_APPROVED = "USER_APPROVED";
	}
}
