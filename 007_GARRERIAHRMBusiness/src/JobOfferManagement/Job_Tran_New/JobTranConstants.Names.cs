// Names that Job_Tran_Step.GetDmStep.cs read as JobTranConstants.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class JobTranConstants
	{
		public const string CREATED_DATE = "CREATED_DATE";
		public const string DATA_UTCFILE = "DATA_UTCFILE";
		public const string DM_STEP = "DM_STEP";
		public const string FLOW_FILE_CODE = "FLOW_FILE_CODE";
		public const string MERGE_WIDTH = "MERGE_WIDTH";
		public const string STATUS_CODE = "STATUS_CODE";
		public const string STATUS_STEP = "STATUS_STEP";
		public const string STEP_TYPE = "STEP_TYPE";
		public const string UTC_DATE = "UTC_DATE";
	}
}
