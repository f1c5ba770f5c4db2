/*
 * Imports a sheet read from Excel, held as a DataTable, into one of many tables chosen by name.
 * The constructor fetches the localized import status texts once from the GARRERIAMain resource
 * manager. Import_Dm then clears the error text and zeroes the counters. It gives every row a Note
 * column holding the no-change text and passes the table to the importer that matches table_name.
 * The importer's boolean becomes the result. The counters and error text are public fields, and
 * the Note column is added to the caller's own table, so the caller can read all of them once the
 * call returns.
 */
namespace GARRERIA.HRMBusiness.HR {
    using System;
    using System.Data;
    using GARRERIA.Base.Systems;

    public partial class Import_Dm_From_Excel {
        private int intValue;
        private short shortValue;
        private decimal decimalValue;

        /// <summary>
        /// Per-import counters, public so callers can read them. Import_Dm sets all three to zero
        /// only on the non-empty path. After a call with a null or empty table they still hold the
        /// previous import's values.
        /// </summary>
        public int num_addnew;
        public int num_modifi;
        public int num_notfound;

        public DataSet dataset;
        public DataTable datatable;

        private DateTime firstDate = DateTime.Today;
        private DateTime secondDate = DateTime.Today;
        private DateTime thirdDate = DateTime.Today;

        /// <summary>
        /// Localized status texts filled in once by the constructor. statusNoChange is the one
        /// Import_Dm writes into every row's Note column before dispatching.
        /// </summary>
        private string statusAddNew = string.Empty;

        private string statusNoChange = string.Empty;
        private string statusNotFound = string.Empty;
        private string statusModified = string.Empty;
        /// <summary>
        /// Message describing the last outcome of Import_Dm. It is reset to empty at the start of
        /// each call and is left non-empty only on the null or empty table path.
        /// </summary>
        public string error = string.Empty;

        /// <summary>
        /// The constructor replaces this instance with the one passed in. That passed-in instance's
        /// ResourceManager supplies the status texts.
        /// </summary>
        private GARRERIAMain garreriaMain = new GARRERIAMain();

        /// <summary>
        /// Resolves the four status texts here, once, so each import reuses the same strings
        /// instead of looking them up per row. The ftsmain argument must be non-null, because its
        /// ResourceManager is read straight away.
        /// </summary>
        public Import_Dm_From_Excel(GARRERIAMain ftsmain) {
            garreriaMain = ftsmain;
            // Each text is looked up by its Hr_List_Status_Import key, with an empty string as the
            // second argument.
            statusAddNew = garreriaMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.ADD_NEW, "");
            statusNoChange = garreriaMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.NO_CHANGE, "");
            statusNotFound = garreriaMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.NOT_FOUND, "");
            statusModified = garreriaMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.MODIFI, "");
        }

        /// <summary>
        /// Routes the sheet to the importer chosen by table_name and returns its result. Returns
        /// false, without touching the rows, when tblExcel is null or has no rows. A
        /// GARRERIAException is passed on to the caller.
        /// </summary>
        public bool Import_Dm(DataTable tblExcel, string table_name,
                    bool allow_override) {
            // Cleared first so that a message from an earlier call never survives into this one.
            error = string.Empty;
            try {
                // Both checks are needed. Without the null check, reading Rows would throw. An
                // empty table skips the counters and dispatch entirely and falls to the error path
                // below.
                if ((tblExcel != null) && (tblExcel.Rows.Count > 0)) {
                    // Counters restart at zero for every non-empty import, so they describe this
                    // call only.
                    num_addnew = 0;
                    num_modifi = 0;
                    num_notfound = 0;
                    // Either branch leaves every row with Note equal to statusNoChange. A sheet
                    // that already carries a Note column has its old values overwritten, so stale
                    // notes from a previous run never show through.
                    if (!tblExcel.Columns.Contains("Note")) {
                        // Type.GetType("System.String") resolves to the string type. Existing rows
                        // and any rows added later start with the default value.
                        DataColumn column = new DataColumn("Note", Type.GetType("System.String"));
                        column.DefaultValue = statusNoChange;
                        tblExcel.Columns.Add(column);
                    } else {
                        // Assigns the no-change text row by row because the column already exists
                        // and its current values may differ.
                        foreach (DataRow row in tblExcel.Rows) {
                            row["Note"] = statusNoChange;
                            row.EndEdit();
                        }
                    }
                    // This inner handler only sets the error text and rethrows. The rethrown
                    // exception is then caught again by the outer handler below.
                    try {
                        // Matching is exact and case-sensitive. For example, "dm_quan" does not
                        // match "Dm_Quan" and falls through to the true result after the switch.
                        switch (table_name) {
                            // Every case follows the same shape. A true result breaks out to the
                            // shared return true, and a false result returns false immediately, so
                            // the result always mirrors the chosen importer's.
                            case "Nghiep_Vu_Tai_San_Co_Dinh":
                                if (ImportNghiepVuTaiSanCoDinh(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Dm_Vu_Viec_To_Tung":
                                if (ImportDmVuViecToTung(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Dm_Phuong_Xa_IDC":
                                if (ImportDmPhuongXaIdc(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Dm_Ngon_Ngu":
                                if (ImportDmNgonNgu(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Dm_Don_Vi_Tinh":
                                if (ImportDmDonViTinh(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Dm_Bien_So":
                                if (ImportDmBienSo(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Dm_Quan":
                                if (ImportDmQuan(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Dm_Kho_Sach":
                                if (ImportDmKhoSach(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Dm_The_Loai_Sach":
                                if (ImportDmTheLoaiSach(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Dm_Tac_Gia":
                                if (ImportDmTacGia(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Dm_Chu_De":
                                if (ImportDmChuDe(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsbchxni":
                                if (ImportNsbchxni(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsdpcxni":
                                if (ImportNsdpcxni(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsbck":
                                if (ImportNsbck(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsdpck":
                                if (ImportNsdpck(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsbcatmto":
                                if (ImportNsbcatmto(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsdpcatmto":
                                if (ImportNsdpcatmto(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsbchuyenmon":
                                if (ImportNsbchuyenmon(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsdpchuyenmon":
                                if (ImportNsdpchuyenmon(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsbhcct":
                                if (ImportNsbhcct(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsdplhcct":
                                if (ImportNsdplhcct(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsdpsohuutn":
                                if (ImportNsdpsohuutn(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsdpngheyeutn":
                                if (ImportNsdpngheyeutn(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            // This importer receives only the table, so allow_override has no
                            // effect when table_name is "Nsbdanhgia".
                            case "Nsbdanhgia":
                                if (ImportNsbdanhgia(tblExcel)) {
                                    break;
                                }
                                return false;

                            case "Nsbdichvu":
                                if (ImportNsbdichvu(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsbsukien":
                                if (ImportNsbsukien(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsdpsukien":
                                if (ImportNsdpsukien(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsbyejoi":
                                if (ImportNsbyejoi(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsdpyejoi":
                                if (ImportNsdpyejoi(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsdpbiendong":
                                if (ImportNsdpbiendong(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsbhientuong":
                                if (ImportNsbhientuong(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsdphientuong":
                                if (ImportNsdphientuong(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsbqtaccs":
                                if (ImportNsbqtaccs(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nsdpmdsdd":
                                if (ImportNsdpmdsdd(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "application_tai_lieu":
                                if (ImportApplicationTaiLieu(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Dm_Ham_Ngoai_Pp":
                                if (ImportDmHamNgoaiPp(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            // The Nvsk_Import_Text, Nvsk_Dan_Toc, Nvsk_Hinhanh, Nvsk_Taimuc and
                            // Nvsk_Nhan_Vat importers are also called without allow_override.
                            case "Nvsk_Import_Text":
                                if (ImportNvskImportText(tblExcel)) {
                                    break;
                                }
                                return false;

                            case "Nvsk_Dan_Toc":
                                if (ImportNvskDanToc(tblExcel)) {
                                    break;
                                }
                                return false;

                            case "Nvsk_Hinhanh":
                                if (ImportNvskHinhanh(tblExcel)) {
                                    break;
                                }
                                return false;

                            case "Nvsk_Taimuc":
                                if (ImportNvskTaimuc(tblExcel)) {
                                    break;
                                }
                                return false;

                            // Nvsk_Quan, Nvsk_Phuong_Xa and Nvsk_HD do pass allow_override, unlike
                            // the other Nvsk_ cases around them.
                            case "Nvsk_Quan":
                                if (ImportNvskQuan(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nvsk_Phuong_Xa":
                                if (ImportNvskPhuongXa(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nvsk_HD":
                                if (ImportNvskHd(tblExcel, allow_override)) {
                                    break;
                                }
                                return false;

                            case "Nvsk_Nhan_Vat":
                                if (ImportNvskNhanVat(tblExcel)) {
                                    break;
                                }
                                return false;
                        }
                        // Reached after a successful importer, and also when table_name matches no
                        // case. In the second case only the Note column work above has been done,
                        // yet the method still reports success.
                        return true;
                    } catch (GARRERIAException exception) {
                        // This text lasts only briefly. The rethrow lands in the outer handler,
                        // which clears error again, so a caller catching the exception sees error
                        // as empty.
                        error = "Cap nhat du lieu tu Excel";
                        throw exception;
                    }
                }
                // Reached only when tblExcel is null or has no rows. This is the one path that
                // leaves error non-empty on return.
                error = "Couldn't kind of DataSet Switch";
                return false;
            } catch (GARRERIAException exception2) {
                error = string.Empty;
                throw exception2;
            }
        }
    }
}
