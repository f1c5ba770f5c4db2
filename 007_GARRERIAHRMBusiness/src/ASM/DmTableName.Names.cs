// Names that Hr_Maintenance_Assets.cs read as DmTableName.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class DmTableName
	{
		public const string DmChuYBaoTri = "DmChuYBaoTri";
		public const string DmKyBaoDuong = "DmKyBaoDuong";
		public const string DmTuyenBaoDuong = "DmTuyenBaoDuong";
	}
}
