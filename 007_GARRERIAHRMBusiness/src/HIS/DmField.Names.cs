// Names that Dm_His_Packet_Service.cs, Dm_His_Partner.cs, Dm_His_Partner_Type.cs read as DmField.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class DmField
	{
		public const string CreatedBy = "CreatedBy";
		public const string CreatedDate = "CreatedDate";
		public const string DV_Id = "DV_Id";
		public const string DoiTac_Id = "DoiTac_Id";
		public const string KieuThanhRenbevanMacDinh = "KieuThanhRenbevanMacDinh";
		public const string LoaiDoiTac_Id = "LoaiDoiTac_Id";
		public const string Ma_LoaiDoiTac = "Ma_LoaiDoiTac";
		public const string Ten = "Ten";
		public const string Ten_LoaiDoiTac = "Ten_LoaiDoiTac";
		public const string TepGoi_Id = "TepGoi_Id";
	}
}
