// Names that Job_Planning.cs read as Dms.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Dms
	{
		public const string JOB_PLANNING = "JOB_PLANNING";
		public const string PROJECT = "PROJECT";
		public const string PROJECT_WORK_PHASE = "PROJECT_WORK_PHASE";
		public const string TR_BOQ_ITEM = "TR_BOQ_ITEM";
	}
}
