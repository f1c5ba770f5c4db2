// Names that Asm_Purchase.cs read as SystemVarsType.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class SystemVarsType
	{
		public const string BANGIAMDOC = "BANGIAMDOC";
		public const string KEY_MAYTINH_QUANLYVANHANH = "KEY_MAYTINH_QUANLYVANHANH";
		public const string KEY_MAYTINH_VANPHONG = "KEY_MAYTINH_VANPHONG";
	}
}
