// Names that GetDm_KPI.cs read as FileName.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class FileName
	{
		public const string C_CODE = "C_CODE";
		public const string C_DM_DATA = "C_DM_DATA";
		public const string C_DM_STATUS = "C_DM_STATUS";
		public const string C_DM_XEP_LOAI = "C_DM_XEP_LOAI";
		public const string C_NAME = "C_NAME";
		public const string C_STATUS_JIM_PROCESSING = "C_STATUS_JIM_PROCESSING";
		public const string C_STATUS_JIM_Waiting = "C_STATUS_JIM_Waiting";
		public const string C_TRANG_THAI_HOAN_THANH = "C_TRANG_THAI_HOAN_THANH";
		public const string C_TRANG_THAI_HUY = "C_TRANG_THAI_HUY";
		public const string c_BHXH_Eq = "c_BHXH_Eq";
		public const string c_BHXH_Greater = "c_BHXH_Greater";
	}
}
