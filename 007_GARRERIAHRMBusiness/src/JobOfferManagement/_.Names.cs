// Names that Job_Tran_Config_Employee_Step.UpdateTransaction.cs read as _.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class _
	{
		public const string ALLOW_TO_EDIT = "ALLOW_TO_EDIT";
		public const string COUNT_AFTER = "COUNT_AFTER";
		public const string COUNT_BEFORE = "COUNT_BEFORE";
		public const string COUNT_DAY = "COUNT_DAY";
		public const string DATE_APPLY = "DATE_APPLY";
		public const string FR_KEY_STEP = "FR_KEY_STEP";
		public const string JD_ID = "JD_ID";
		public const string ORDERED = "ORDERED";
		public const string ORG_STRUCTURE = "ORG_STRUCTURE";
		public const string STEP_APPROVER = "STEP_APPROVER";
		public const string STEP_CHECKER = "STEP_CHECKER";
		public const string STEP_ID = "STEP_ID";
		public const string STEP_NAME = "STEP_NAME";
		public const string SYSTIMESTAMP = "SYSTIMESTAMP";
		public const string TIME_APPROVE = "TIME_APPROVE";
		public const string UNIT_APPROVE = "UNIT_APPROVE";
		public const string USER_TYPE_1 = "USER_TYPE_1";
		public const string USER_TYPE_ID_1 = "USER_TYPE_ID_1";
	}
}
