// Names that Job_Tran_Step.GetDmStep.cs read as HRMConstants.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class HRMConstants
	{
		public const string UTC_DATE_FULL = "UTC_DATE_FULL";
		public const string UTC_DATE_PREFIX = "UTC_DATE_PREFIX";
		public const string UTC_FILE_SEPARATOR = "UTC_FILE_SEPARATOR";
		public static class EMP_COLUMNS
		{
			public const string DATE_CODE = "DATE_CODE";
			public const string JOB_CODE = "JOB_CODE";
		}
		public static class EMP_TRAN_COLUMNS
		{
			public const string FILE_CODE = "FILE_CODE";
			public const string FILE_DESC = "FILE_DESC";
			public const string UTC_DATE = "UTC_DATE";
			public const string UTC_FILE = "UTC_FILE";
		}
		public static class JOB_TRAN_COLUMNS
		{
			public const string CREATED_DATE = "CREATED_DATE";
			public const string FLOW_CODE = "FLOW_CODE";
			public const string FLOW_FILE_CODE = "FLOW_FILE_CODE";
			public const string STEP_CODE = "STEP_CODE";
		}
	}
}
