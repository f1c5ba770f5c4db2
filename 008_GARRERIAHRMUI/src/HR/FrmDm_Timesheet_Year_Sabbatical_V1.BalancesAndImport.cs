/*
 * Handles balance moves, recalculation and column import for the year sabbatical grid. Transfer
 * and return act on the grid's selected rows after a yes/no confirmation. Transfer moves a row's
 * INCURR into OUTCURR and LAST_BALANCE, and return reverses that move. Recalculation reloads data
 * and then asks the business object to recompute. Import copies query results into matching rows
 * of the form's data table by ID. Each of these operations ends by calling
 * ApplyUnboundExpressions, and the shared waitDialog field is recreated for each long-running
 * operation and hidden on both success and error paths.
 */
#pragma warning disable S1005
#pragma warning disable IDE1006
#pragma warning disable IDE0044
namespace GARRERIA.HRMUI.HR
{
    using GARRERIA.Base.Utilities;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraTreeList.Nodes;
    using GARRERIA.Base.Forms;
    using System.ComponentModel;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using DevExpress.Utils;
    using GARRERIA.HRMBusiness.HR;

    public partial class FrmDm_Timesheet_Year_Sabbatical_V1 : FrmDataEditList
    {
        #region Layout

        /// <summary>
        /// For each selected row with a nonzero INCURR, OUTCURR is overwritten with INCURR (not
        /// added to), LAST_BALANCE grows by INCURR, and INCURR becomes 0. For example, INCURR 3,
        /// OUTCURR 0 and LAST_BALANCE 5 become INCURR 0, OUTCURR 3 and LAST_BALANCE 8. Rows whose
        /// INCURR is already 0 are left untouched.
        /// </summary>
        private void TransferSelectedBalances(object sender, EventArgs e)
        {
            // A negative focused row handle means no data row is focused, so an error is shown
            // instead of asking for confirmation.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("mceb_ban_co_chac_chan_muon_huy_canh_bao_hr",
                    "hrm_timesheet_ot_ot_hieu_chinh_hhoi_xac_nhang_xoa_canh_bao_hr")) == DialogResult.Yes)
                {
                    int RowSelectedRows = grid.ViewGrid.SelectedRowsCount;
                    // Only the selected row handles are processed, not just the focused row.
                    int[] SelectedRows = grid.ViewGrid.GetSelectedRows();
                    for (int i = 0; i < SelectedRows.Length; i++)
                    {
                        int RowInx = SelectedRows[i];
                        decimal mincurr = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(RowInx, "INCURR"));
                        if (mincurr != 0)
                        {
                            decimal LAST_BALANCE = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(RowInx, "LAST_BALANCE"));

                            grid.ViewGrid.SetRowCellValue(RowInx, "OUTCURR", mincurr);
                            grid.ViewGrid.SetRowCellValue(RowInx, "LAST_BALANCE", mincurr + LAST_BALANCE);
                            grid.ViewGrid.SetRowCellValue(RowInx, "INCURR", 0);
                        }
                    }

                    // Runs once after every selected row has been edited, so that computed columns
                    // reflect the new cell values.
                    ApplyUnboundExpressions();
                }
            }
            else
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("hrm_co_chon_dong_de_lock_Unlock"));
        }

        /// <summary>
        /// This is the inverse of the transfer: for each selected row with a nonzero OUTCURR,
        /// OUTCURR is subtracted from LAST_BALANCE, added back to INCURR, and then set to 0. For
        /// example, INCURR 0, OUTCURR 3 and LAST_BALANCE 8 become INCURR 3, OUTCURR 0 and
        /// LAST_BALANCE 5. It restores the values exactly only if they were not changed after the
        /// transfer.
        /// </summary>
        private void ReturnSelectedBalances(object sender, EventArgs e)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("mceb_ban_co_chac_chan_muon_huy_canh_bao_hr",
                    "hrm_timesheet_ot_ot_hieu_chinh_hhoi_xac_nhang_xoa_canh_bao_hr")) == DialogResult.Yes)
                {
                    int RowSelectedRows = grid.ViewGrid.SelectedRowsCount;
                    int[] SelectedRows = grid.ViewGrid.GetSelectedRows();
                    for (int i = 0; i < SelectedRows.Length; i++)
                    {
                        int RowInx = SelectedRows[i];
                        decimal OUTCURR = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(RowInx, "OUTCURR"));
                        if (OUTCURR != 0)
                        {
                            decimal CURR_VALUE = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(RowInx, "LAST_BALANCE"));
                            decimal INCURR = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(RowInx, "INCURR"));

                            grid.ViewGrid.SetRowCellValue(RowInx, "OUTCURR", 0);
                            grid.ViewGrid.SetRowCellValue(RowInx, "LAST_BALANCE", CURR_VALUE - OUTCURR);
                            grid.ViewGrid.SetRowCellValue(RowInx, "INCURR", INCURR + OUTCURR);
                        }
                    }

                    ApplyUnboundExpressions();
                }
            }
            else
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("hrm_co_chon_dong_de_lock_Unlock"));
        }
        /// <summary>
        /// Data is reloaded before Re_Calc_Sabbatical runs, and the boolean it returns is not
        /// checked. On any exception the wait dialog is hidden and the full exception text is
        /// shown.
        /// </summary>
        private void RecalculateSabbatical(object sender, EventArgs e)
        {
            try
            {
                waitDialog = new WaitDialogForm("", this.GARRERIAMain.ResourceManager.GetString("ssrm_cua_so_scan_message"), new Size(300, 60));
                LoadData();
                bool mValue_Return = sabbaticalBusiness.Re_Calc_Sabbatical();
                ApplyUnboundExpressions();
                waitDialog.Hide();
            }
            catch (Exception exc)
            {
                waitDialog.Hide();
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(exc.ToString());
            }
        }
        private void ImportSabbaticalRows(object sender, EventArgs e)
        {
            try
            {
                waitDialog = new WaitDialogForm("", this.GARRERIAMain.ResourceManager.GetString("ssrm_kiem_tra_du_lieu_upload_excel"), new Size(300, 60));

                System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
                watch.Start();
                // Rows.Find below needs a primary key, so the ID column is made the key first;
                // without it, Find throws MissingPrimaryKeyException.
                base.DataObject.DataTable.PrimaryKey = new DataColumn[1] { base.DataObject.DataTable.Columns["ID"] };
                foreach (DataRow drConfig in sabbaticalBusiness.mForm_Config.DataTable.Rows)
                {
                    DataRow drTemplate = drConfig;
                    // Only config rows whose FIELD_CODE starts with "[COL_" and whose upper-cased
                    // FIELD_TYPE contains "UPLOAD" are imported. FIELD_CODE also names the target
                    // column in the data table.
                    if (drTemplate["FIELD_CODE"].ToString().StartsWith("[COL_"))
                    {
                        if (drTemplate["FIELD_TYPE"].ToString().ToUpper().IndexOf("UPLOAD") >= 0)
                        {
                            // The upper-cased FIELD_TYPE selects what ExecuteSql runs for the
                            // startDate to endDate range. Its result must hold the row ID in
                            // column 0 and the value to copy in column 1.
                            DataTable mDataTable = Dm_Timesheet_Year_Sabbatical_V1.ExecuteSql(
                                this.GARRERIAMain,
                                drTemplate["FIELD_TYPE"].ToString().ToUpper(),
                                startDate,
                                endDate);

                            DataTable uploadTable = mDataTable;
                            // uploadTable and mDataTable are the same object, so this sets the key
                            // on the query result itself.
                            DataColumn[] columns = new DataColumn[1] { mDataTable.Columns[0] };
                            uploadTable.PrimaryKey = columns;
                            // A result with exactly one column has no value column, so it is
                            // reported and that config row is skipped.
                            if (mDataTable.Columns.Count > 0 && mDataTable.Columns.Count < 2)
                            {
                                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("hrm_san_sang_upload_cot", drTemplate["FIELD_CODE"].ToString() + "ssrm_excel_hr"));
                                continue;
                            }

                            foreach (DataRow dr in mDataTable.Rows)
                            {
                                // Each result row is matched to a grid row by ID, and result rows
                                // with no matching ID are ignored.
                                DataRow targetRow = base.DataObject.DataTable.Rows.Find(dr[0]);
                                if (targetRow != null)
                                {
                                    foreach (DataColumn dc in base.DataObject.DataTable.Columns)
                                    {
                                        if (dc.ColumnName == drTemplate["FIELD_CODE"].ToString())
                                        {
                                            // The value is copied only when the result's value
                                            // column type equals the target column's type exactly.
                                            // Otherwise an error naming the column and its
                                            // expected type is shown, once for every matched row.
                                            if (mDataTable.Columns[1].DataType == base.DataObject.DataTable.Columns[drTemplate["FIELD_CODE"].ToString()].DataType)
                                            {
                                                targetRow[drTemplate["FIELD_CODE"].ToString()] = dr[1];
                                            }
                                            else
                                            {
                                                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("hrm_san_sang_kiem_tra_kieu_cot", string.Concat(drTemplate["FIELD_CODE"].ToString(), " ", base.DataObject.DataTable.Columns[drTemplate["FIELD_CODE"].ToString()].DataType.FullName, string.Empty)));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Computed columns are refreshed once, after all upload columns have been written.
                ApplyUnboundExpressions();
                waitDialog.Hide();
                waitDialog.Dispose();

                // get execution time
                watch.Stop();
                // The elapsed time is appended in m:ss.ff form, for example 0:04.25 for four and a
                // quarter seconds.
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString("ssrm_kiem_tra_du_lieu_upload_excel_thanh_cong") + " " + watch.Elapsed.ToString(@"m\:ss\.ff"));
            }
            catch (Exception exc)
            {
                // On failure the dialog is hidden and disposed, a generic failure message is
                // shown, and the exception is handed to the exception manager. Values already
                // copied into the table before the failure stay in place.
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString("ssrm_kiem_tra_du_lieu_upload_excel_khong_thanh_cong"));
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion Layout

        #region Análisis

        /// <summary>
        /// The designer components container is released only when disposing is true; base.Dispose
        /// always runs after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Análisis
    }
}
