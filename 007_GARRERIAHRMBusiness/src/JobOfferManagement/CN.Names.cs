// Names that Job_Transaction.SycnDraft.cs read as CN.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class CN
	{
		public const string JOB_CHECK = "JOB_CHECK";
		public const int JOB_CHECK_REFER = 0;
		public const string JOB_DRAFT = "JOB_DRAFT";
		public const bool JOB_USE_MULTIREFRENCE = false;
	}
}
