// Names that Job_Tran_Step.ObjectDataSubCondition.cs read as GARRERIA.ShareBusiness.COL_NAME.X.
namespace GARRERIA.ShareBusiness
{
	internal static partial class COL_NAME
	{
		public const string ACTIVE = "ACTIVE";
		public const string CANDIDATE__NAME = "CANDIDATE__NAME";
		public const string CONSULTANT__BRANCH = "CONSULTANT__BRANCH";
		public const string CONSULTANT__ID = "CONSULTANT__ID";
		public const string CONSULTANT__NAME = "CONSULTANT__NAME";
		public const string DATECONTACT = "DATECONTACT";
		public const string DATE_CREATED = "DATE_CREATED";
		public const string JOB__CODE = "JOB__CODE";
		public const string RECRUITER_ID = "RECRUITER_ID";
		public const string RECRUITER_NAME = "RECRUITER_NAME";
		public const string RECRUITER_USER_ID = "RECRUITER_USER_ID";
		public const string RECRUITER_USER_NAME = "RECRUITER_USER_NAME";
		public const string RESCHEDULE = "RESCHEDULE";
		public const string SCHEDULE_VALUE = "SCHEDULE_VALUE";
		public const string STATUS = "STATUS";
		public const string STATUS_SCHEDULE = "STATUS_SCHEDULE";
		public const string UDF__STEP = "UDF__STEP";
	}
}
