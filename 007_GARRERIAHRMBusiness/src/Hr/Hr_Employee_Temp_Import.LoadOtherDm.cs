/*
 * Fills this object's DataSet with the lookup tables used during an employee import. Each table is
 * loaded only when no table of that name is already in the DataSet, so a second call to
 * LoadOtherDm leaves existing tables alone. Most tables are loaded through TableManager helpers
 * that take a table name and one or two column names. Hr_Organization is instead copied from a
 * table GARRERIAMain already holds. Hr_Organization and Hr_TinhTrangNV7 each get a single-column
 * primary key after loading. RefreshDm calls the loaders again for a subset of the tables without
 * the presence check. A private helper turns a string into lowercase words, each with a capital
 * first letter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Hr_Employee_Temp_Import
    /// </summary>
    public partial class Hr_Employee_Temp_Import : ObjectBase
    {
        #region "Load the other DataTable in DataSet"
        /// <summary>
        /// LoadOtherDm
        /// </summary>
        public override void LoadOtherDm()
        {
            #region "Bang Dm_BoPhan_To"
            // DataTableCollection.IndexOf returns -1 for an absent name, so the loader runs only
            // on first use. The Trim on each literal changes nothing, because none of these names
            // has surrounding spaces.
            if (this.DataSet.Tables.IndexOf("Dm_BoPhan_To".Trim()) < 0)
            {
                // LoadTableByFilter is given one column name here, while the LoadLocalizedTable
                // calls below take two; callers must keep to the signature of the helper they use.
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Dm_BoPhan_To".Trim(), "Ma_BoPhan");
            }
            #endregion

            #region "Bang Dm_BoPhan_Nhom"
            if (this.DataSet.Tables.IndexOf("Dm_BoPhan_Nhom".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Dm_BoPhan_Nhom".Trim(), "Ma_BoPhan");
            }
            #endregion

            #region "Bang Dm_ChucDanh_Nhom"
            if (this.DataSet.Tables.IndexOf("Dm_ChucDanh_Nhom".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_ChucDanh_Nhom".Trim(), "Ma_ChucDanh", "Ma_Nha_May");
            }
            #endregion

            #region "Bang Dm_NhomNV"
            if (this.DataSet.Tables.IndexOf("Dm_NhomNV".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_NhomNV".Trim(), "Ma_Nhom_Nv", "Ma_Nha_May");
            }
            #endregion

            #region "Bang Hr_ChucDanh"
            if (this.DataSet.Tables.IndexOf("Hr_ChucDanh".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_ChucDanh".Trim(), "Ma_ChucDanh", "Ma_Nha_May");
            }
            #endregion
            #region "Bang Hr_ChucVu"
            if (this.DataSet.Tables.IndexOf("Hr_ChucVu".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_ChucVu".Trim(), "Ma_ChucVu", "Ma_Nha_May");
            }
            #endregion

            #region "Bang Hr_BoPhan"
            if (this.DataSet.Tables.IndexOf("Hr_BoPhan".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_BoPhan".Trim(), "Ma_BoPhan");
            }
            #endregion

            #region "Bang Hr_Organization"
            if (this.DataSet.Tables.IndexOf("Hr_Organization".Trim()) < 0)
            {
                // A DataTable can belong to only one DataSet, so a copy is added rather than the
                // GARRERIAMain table itself.
                this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                // The table is looked up by name after the Add, so the copy must keep the name
                // Hr_Organization for this lookup and the key setup to find it.
                DataTable table = this.DataSet.Tables["Hr_Organization"];
                DataColumn[] dc = new DataColumn[1];
                dc[0] = this.DataSet.Tables["Hr_Organization"].Columns["Ma_Nha_May"];
                // Setting the key makes DataTable require unique, non-null Ma_Nha_May values in
                // the copy, raising an exception otherwise. Once set, rows can be found by that
                // column with Rows.Find.
                table.PrimaryKey = dc;
            }

            #endregion

            #region "Bang Hr_Nganh"
            if (this.DataSet.Tables.IndexOf("Hr_Nganh".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Nganh".Trim(), "MaNganh", "Ma_BoPhan");
            }
            #endregion

            #region "Bang Hr_NganhNghe"
            if (this.DataSet.Tables.IndexOf("Hr_NganhNghe".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_NganhNghe".Trim(), "MaNghe", "Ma_BoPhan");
            }
            #endregion

            #region "Bang Hr_ThanhPho"
            if (this.DataSet.Tables.IndexOf("Hr_ThanhPho".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_ThanhPho".Trim(), "Ma_ThanhPho", "Ma_BoPhan");
            }
            #endregion

            #region "Bang Hr_Xa"
            if (this.DataSet.Tables.IndexOf("Hr_Xa".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Xa".Trim(), "Ma_Xa", "Ma_BoPhan");
            }
            #endregion

            #region "Bang Hr_TinhTrangNV"
            if (this.DataSet.Tables.IndexOf("Hr_TinhTrangNV".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_TinhTrangNV".Trim(), "TrangThaiDanhSach", "Ma_Nha_May");
            }
            #endregion

            #region "Bang Hr_TinhTrangNV16"
            if (this.DataSet.Tables.IndexOf("Hr_TinhTrangNV16".Trim()) < 0)
            {
                string filter = "";
                // Hr_TinhTrangNV16 is loaded the same way as Hr_TinhTrangNV7 below but gets no
                // primary key afterwards.
                this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_TinhTrangNV16".Trim(), "TrangThaiDanhSach", "Ma_Nha_May", filter);
            }
            #endregion

            #region "Bang Pr_Hr_Quoctich"
            if (this.DataSet.Tables.IndexOf("Pr_Hr_Quoctich".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Hr_Quoctich".Trim(), "TrangThaiDanhSach", "Ma_Nha_May");
            }
            #endregion

            #region "Bang Hr_TinhTrangNV7"
            if (this.DataSet.Tables.IndexOf("Hr_TinhTrangNV7".Trim()) < 0)
            {
                string filter = "";
                this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_TinhTrangNV7".Trim(), "TrangThaiDanhSach", "Ma_Nha_May", filter);
                // After the command load, the table is keyed on TrangThaiDanhSach. Its values must
                // be unique for the assignment to succeed.
                DataTable table = this.DataSet.Tables["Hr_TinhTrangNV7"];
                DataColumn[] dc = new DataColumn[1];
                dc[0] = this.DataSet.Tables["Hr_TinhTrangNV7"].Columns["TrangThaiDanhSach"];
                table.PrimaryKey = dc;
            }
            #endregion

            #region "Bang Pr_Hr_Tinh"
            if (this.DataSet.Tables.IndexOf("Pr_Hr_Tinh".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Hr_Tinh".Trim(), "TrangThaiDanhSach", "Ma_Nha_May");
            }
            #endregion

            #region "Bang Pr_Thanh_Tra_Tinh"
            if (this.DataSet.Tables.IndexOf("Pr_Thanh_Tra_Tinh".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Thanh_Tra_Tinh".Trim(), "TrangThaiDanhSach", "Ma_Nha_May");
            }
            #endregion

            #region "Bang Dm_NamBatDau"
            if (this.DataSet.Tables.IndexOf("Dm_NamBatDau".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_NamBatDau".Trim(), "TrangThaiDanhSach", "Ma_Nha_May");
            }
            #endregion

            #region "Bang Pr_Loaidat"
            if (this.DataSet.Tables.IndexOf("Pr_Loaidat".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Loaidat".Trim(), "TrangThaiDanhSach", "Ma_Nha_May");
            }
            #endregion

            #region "Bang Dm_NhomXaVang"
            if (this.DataSet.Tables.IndexOf("Dm_NhomXaVang".Trim()) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_NhomXaVang".Trim(), "TrangThaiDanhSach", "Ma_Nha_May");
            }
            #endregion
        }
        #endregion
        #region "Refresh the DataTable"
        /// <summary>
        /// Unlike LoadOtherDm, each loader here runs on every call, whether or not the table is
        /// already present. Only seven of the tables are covered, and Hr_Organization is not among
        /// them.
        /// </summary>
        public override void RefreshDm()
        {
            #region "Bang Dm_ChucDanh_Nhom"
            DataTable Dm_ChucDanh_Nhom = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_ChucDanh_Nhom", "Ma_ChucDanh", "Ma_Nha_May");
            #endregion

            #region "Bang Dm_NhomNV"
            DataTable Dm_NhomNV = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_NhomNV", "Ma_Nhom_Nv", "Ma_Nha_May");
            #endregion

            #region "Bang Hr_ChucDanh"
            DataTable Hr_ChucDanh = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_ChucDanh", "Ma_ChucDanh", "Ma_Nha_May");
            #endregion

            #region "Bang Hr_ChucVu"
            DataTable Hr_ChucVu = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_ChucVu", "Ma_ChucVu", "Ma_Nha_May");
            #endregion

            #region "Bang Dm_BoPhan_To"
            DataTable Dm_BoPhan_To = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_BoPhan_To", "Ma_BoPhan");
            #endregion

            #region "Bang Dm_BoPhan_Nhom"
            DataTable Dm_BoPhan_Nhom = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_BoPhan_Nhom", "Ma_BoPhan");
            #endregion

            #region "Bang Hr_BoPhan"
            // Hr_BoPhan is loaded here with LoadLocalizedTable and the columns TrangThaiDanhSach
            // and Ma_BoPhan, whereas LoadOtherDm uses LoadTableByFilter with Ma_BoPhan. A change
            // to one call does not carry over to the other.
            DataTable Hr_BoPhan = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_BoPhan", "TrangThaiDanhSach", "Ma_BoPhan");
            #endregion

        }
        #endregion
        #region "Cac phuong thuc rieng"
        /// <summary>
        /// Chuyển font về dạng chữ viết hoa.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string ChuyenFontVietHoa(string s)
        {
            // Null and empty input both return an empty string rather than throwing.
            if (s == null || s == string.Empty)
            {
                return string.Empty;
            }
            string s1 = s;
            //Xóa tất cả các khoảng trắng thừa
            s1 = s1.Trim();
            // Input made only of whitespace is empty after Trim and is returned as empty, so the
            // Substring(0, 1) at the end is never reached with an empty string.
            if (s1.Length == 0)
            {
                return string.Empty;
            }
            // Lowercasing first means only the first letters set below end up upper case; for
            // example "NGUYEN  VAN" becomes "nguyen  van".
            s1 = s1.ToLower();
            // Each Replace halves runs of spaces, so the loop repeats until none remain; "a    b"
            // becomes "a  b" and then "a b". After Trim no space sits at index 0, so "> 0" catches
            // every occurrence. Only space characters are collapsed; a tab between words stays.
            while (s1.IndexOf(@"  ") > 0)
            {
                s1 = s1.Replace(@"  ", @" ");
            }

            //Tìm kiếm các kí tự nằm đầu từ. Xóa đi và thay thế bằng các kí tự in hoa.
            int index;
            index = s1.IndexOf(@" ");

            // Trim guarantees no trailing space, so index + 1 always points at a character. Trace
            // for "nguyen van an": spaces at 6 and 10 give "nguyen Van An".
            while (index > 0)
            {
                string s4 = s1.Substring(index + 1, 1);
                s1 = s1.Remove(index + 1, 1);
                s1 = s1.Insert(index + 1, s4.ToUpper());
                // The search starts at index + 1 so the space just handled is not found again.
                // When no space is left, IndexOf returns -1 and the loop ends.
                index = s1.IndexOf(@" ", index + 1);
            }

            // The first character has no space before it, so the loop skips it and it is
            // capitalized separately, completing "Nguyen Van An". ToUpper and ToLower use the
            // current culture.
            string s3 = s1.Substring(0, 1);
            s1 = s1.Remove(0, 1);
            s1 = s1.Insert(0, s3.ToUpper());
            return s1;

        }
        #endregion
    }
}
