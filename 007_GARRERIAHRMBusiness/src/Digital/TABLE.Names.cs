// Names that Dg_QuaTrinhMM.cs read as TABLE.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class TABLE
	{
		public const string DG_FAIL_REASON = "DG_FAIL_REASON";
		public const string DG_QUA_TRINH_MM = "DG_QUA_TRINH_MM";
		public const string DG_SEAL_MANAGE = "DG_SEAL_MANAGE";
		public const string HRM_CONG_TY = "HRM_CONG_TY";
	}
}
