// Names that Job_Tran_Step.cs read as TextUtils.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class TextUtils
	{
		public const int PRM_FIELD_NAME = 0;
		public const int PRM_SPLIT_CODE = 0;
		public const int PRM_STRING_CODE = 0;
		public const int PRM_TABLE_NAME = 0;
	}
}
