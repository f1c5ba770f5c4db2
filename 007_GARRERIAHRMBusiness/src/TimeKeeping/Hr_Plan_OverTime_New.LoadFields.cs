/*
 * Registers this object's table columns as a fresh list of field descriptors, then sets a
 * comma-separated list of excluded names. Each descriptor comes from
 * GARRERIAMain.FieldManager.GetFieldInfo, built from TableName, the column name and a DbType, with
 * the fourth argument false for every column. Columns are added in a fixed order, so the
 * collection's order follows these lines. The exclusion string is assigned last, after every
 * column has been added.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    using GARRERIA.Base.Classes;
    using System.Collections.Generic;
    using System.Data;

    public partial class Hr_Plan_OverTime_New : ObjectBase
    {
        /// <summary>
        /// Overrides the base hook that fills FieldCollection. Each call rebuilds the whole list,
        /// so running it again gives the same set of columns.
        /// </summary>
        public override void LoadFields()
        {
            // Assigning a new list instead of adding to the old one drops whatever an earlier call
            // or the base class put there. Without this, a second call would append every column a
            // second time.
            base.FieldCollection = new List<Base.Systems.FieldInfo>();

            // ID is added first, followed by the other Id-suffixed key columns. Every one of them
            // is declared Int64.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PhanBoTangCaId", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NhanVienId", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NhomTangCaId", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CaLamViec_Id", DbType.Int64, false));
            // HeSoLuong and HeSoLuongGoc are the only columns here typed as Decimal. Any value
            // that needs a fractional part has to go in one of these two.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HeSoLuong", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HeSoLuongGoc", DbType.Decimal, false));
            // The date and time columns, NgayApDung and the ThoiGian fields, are declared as Int64
            // rather than a date type. Any code that reads or writes them deals in 64-bit
            // integers.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NgayApDung", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ThoiGianBatDau", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ThoiGianKetThuc", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ThoiGianDangKy", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ThoiGianTangCa", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ThoiGianTangCaQD", DbType.Int64, false));
            // SoPhut and SoPhutThucTeSauQuyDoi are declared Int32, unlike most numeric columns
            // here. SoPhutChoPhepToiDa is the only other Int32 column.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SoPhut", DbType.Int32, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SoPhutThucTeSauQuyDoi", DbType.Int32, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LyDo", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PhuongThucLamBu", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TrangThaiDuyet", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MoTaTrangThai", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NgayDuyet", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FileDinhKem", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TrangThaiCongBo", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NoiDung", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HinhThucLamThem", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DonViThucHienId", DbType.Int64, false));
            // Several columns come in Id/Str pairs: DonViThucHien, BoPhanPhongBan and ViTriCV.
            // Each pair has an Int64 Id column and a String Str column, and both are registered.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DonViThucHienStr", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BoPhanPhongBanId", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BoPhanPhongBanStr", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ViTriCVId", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ViTriCVStr", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "XepLoai", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioBatDau", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GioKetThuc", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApDungTuPhut", DbType.Int64, false));
            // Thu2 through Thu7 and ChuNhat make up seven consecutive Int64 columns, each added in
            // the same way.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Thu2", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Thu3", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Thu4", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Thu5", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Thu6", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Thu7", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ChuNhat", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NgayNghi", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SoPhutChoPhepToiDa", DbType.Int32, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TinhTheoKyHieuChamCong", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KyHieuChamCong", DbType.String, false));
            // The names are separated by commas with no spaces, so each entry is exactly one name.
            // Most of them, such as HoTen or the names ending in Str, were not added above.
            // KyHieuChamCong is the exception: it is both registered in the collection and listed
            // first here.
            ExcludedFieldList = "KyHieuChamCong,MaSoThe,NhanVienTangCa,HoTen,NhomSetup,TenCaLamViec,ThoiGianBatDauStr,ThoiGianKetThucStr,NgayApDungStr,ThoiGianDangKyStr,TrangThaiDuyetStr,TrangThaiCongBoStr,FileDinhKemStr,NgayDuyetStr,PhanBoStr";
        }
    }
}
