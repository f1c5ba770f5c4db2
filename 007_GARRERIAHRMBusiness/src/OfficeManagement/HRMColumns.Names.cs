// Names that Ofm_Document_Public.cs read as HRMColumns.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class HRMColumns
	{
		public const string POS_FILTER = "POS_FILTER";
		public static class INOS_CONTRACT_VERIFY
		{
			public const string STEP_ID = "STEP_ID";
		}
		public static class JOB_TRAN_CONFIRM_STEP
		{
			public const string INPUT_STEP = "INPUT_STEP";
		}
	}
}
