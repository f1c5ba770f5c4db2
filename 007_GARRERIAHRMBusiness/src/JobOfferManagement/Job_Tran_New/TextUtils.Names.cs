// Names that Job_Tran_Step.cs read as TextUtils.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class TextUtils
	{
		public const string PRM_FIELD_NAME = "PRM_FIELD_NAME";
		public const string PRM_SPLIT_CODE = "PRM_SPLIT_CODE";
		public const string PRM_STRING_CODE = "PRM_STRING_CODE";
		public const string PRM_TABLE_NAME = "PRM_TABLE_NAME";
	}
}
