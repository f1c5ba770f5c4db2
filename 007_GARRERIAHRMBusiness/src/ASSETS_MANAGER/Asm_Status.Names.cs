// Names that Asm_Purchase.cs read as Asm_Status.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Asm_Status
	{
		public const string CHO_XACNHAN_CUAEMPLOY = "CHO_XACNHAN_CUAEMPLOY";
		public const string DA_DUYET = "DA_DUYET";
		public const string DA_HOANTAT = "DA_HOANTAT";
		public const string PHIEU_HOSO = "PHIEU_HOSO";
	}
}
