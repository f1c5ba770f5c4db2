// Names that Hr_Accident_Report.cs read as Fields.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.ACCIDENT
{
	internal static partial class Fields
	{
		public const string ACCIDENT_TIME = "ACCIDENT_TIME";
		public const string ACTIONS = "ACTIONS";
		public const string CAUSE = "CAUSE";
		public const string COMPARED = "COMPARED";
		public const string CREATOR = "CREATOR";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string END_DATE = "END_DATE";
		public const string FKEY_ATTACHMENT = "FKEY_ATTACHMENT";
		public const string FK_DATE = "FK_DATE";
		public const string FR_KEY = "FR_KEY";
		public const string FULL_NAME = "FULL_NAME";
		public const string ISACTIVE = "ISACTIVE";
		public const string LOC_NAME = "LOC_NAME";
		public const string ORG_ID = "ORG_ID";
		public const string ORG_KEY = "ORG_KEY";
		public const string ORG_NAME = "ORG_NAME";
		public const string O_FRKEY = "O_FRKEY";
		public const string REASON = "REASON";
		public const string RELATE_ID = "RELATE_ID";
		public const string RESTING_TIME = "RESTING_TIME";
		public const string SIGN = "SIGN";
		public const string SOLUTION = "SOLUTION";
		public const string START_DATE = "START_DATE";
		public const string SYMPTOM = "SYMPTOM";
		public const string TI_LI_ID = "TI_LI_ID";
		public const string TYPE_ID = "TYPE_ID";
		public const string UPDATED = "UPDATED";
		public const string USERID = "USERID";
	}
}
