// Names that Job_Tran_Config_Employee_Step.GetStepHasRunDK.cs read as TransKeys.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class TransKeys
	{
		public const string APPLY_PRO_ID = "APPLY_PRO_ID";
		public const string APPROVAL_TYPE_ID = "APPROVAL_TYPE_ID";
		public const string APPROVE_USER = "APPROVE_USER";
		public const string CANDIDATE_CODE = "CANDIDATE_CODE";
		public const string CAREER_CENTER_CODE = "CAREER_CENTER_CODE";
		public const string CREATE_DATE = "CREATE_DATE";
		public const string CUSTOMER_CODE = "CUSTOMER_CODE";
		public const string EMAIL_DATE = "EMAIL_DATE";
		public const string STATUS = "STATUS";
	}
}
