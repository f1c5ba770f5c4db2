/*
 * Runs the candidate-to-employee conversion screen: grid lookups, the convert command, period and
 * date filtering, and a context menu for opening a candidate or setting one value across many
 * rows. A date range chosen in the period combo or the two date editors is copied into the shared
 * roundConvert object, which then reloads the data. Conversion saves pending edits, converts the
 * ticked rows through roundConvert, and reloads. Column filters on "Checkbox" and "Status" hold
 * the view state: the Checkbox filter narrows the grid to ticked rows during conversion, and the
 * Status filter restores the candidate-only view. The isBusy field blocks re-entry into the bulk
 * value dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMReport;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Rec_Round_Convert_EditList : FrmDataEditList
    {
        public override void SetControls()
        {
            base.SetControls();
            // The context menu is shown only when the current user holds the edit-list execute
            // function; grid.ContextMenuStrip is attached either way.
            this.ShowContextMenu = GARRERIAMain.SecurityManager.CheckFunction(MIRORIAFunctionCollection.EXECU_FRMHR_REC_ROUND_CONVERT_EDITLIST, false);
            grid.ContextMenuStrip = contextMenu;
        }
        /// <summary>
        /// Handles lookups for two columns only; other columns get no lookup. The lookup key is
        /// prefixed with the row's DataType, e.g. DataType "emp" on the department column gives
        /// "EMP_CANDIDATES_dept_code", while a blank DataType gives "CANDIDATES_dept_code".
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {

                // DataType is read from the edited row, so the same column can use a different
                // lookup key on different rows.
                string dType = sendgrid.GetValue(nrow, "DataType").ToString();
                // Both sides are uppercased, so the column match ignores case.
                string colname = ncol.FieldName.ToUpper();
                if (colname == "CANDIDATES_familymarital_status".ToUpper())
                {
                    ProcessLookupColumnTree(sendgrid, textbox, "HR_PER_MARITAL_STATUS", string.IsNullOrWhiteSpace(dType) ? "CANDIDATES_familymarital_status" : dType.ToUpper() + "_CANDIDATES_familymarital_status", nrow, ncol);
                    return;
                }
                if (colname == "CANDIDATES_dept_code".ToUpper())
                {
                    ProcessLookupColumnTree(sendgrid, textbox, "HR_COMPANY_DEPARTMENT_VIEW_LOOKUP", string.IsNullOrWhiteSpace(dType) ? "CANDIDATES_dept_code" : dType.ToUpper() + "_CANDIDATES_dept_code", nrow, ncol);
                    return;
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here; other exception types propagate to the
                // caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            return;
        }

        /// <summary>
        /// Resolves the dictionary list form type from the shared UI helper, while the edit-detail
        /// form type below comes from the HRM helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        private void ConvertCandidatesClick(object sender, EventArgs e)
        {
            try
            {
                // The security check has its own try, so a denied user sees only the message and
                // the method returns before any grid change.
                try
                {
                    //check quyền thực hiện convert
                    GARRERIAMain.SecurityManager.CheckSecurity(null, MIRORIAFunctionCollection.EXECU_FRMHR_REC_ROUND_CONVERT_EDITLIST_CMDCONVERT, DataAction.ExecuteAction, "");
                }
                catch (GARRERIAException exe)
                {
                    GARRERIAMessageBox.ShowErrorMessage(exe.Message);
                    return;
                }
                // Closing the editor commits a tick the user just clicked, so that tick counts in
                // the filter applied next.
                grid.ViewGrid.CloseEditor();
                //convert các ứng viên
                grid.ViewGrid.Columns["Checkbox"].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("Checkbox = true");
                // With the Checkbox = true filter applied, RowCount is the number of ticked rows;
                // e.g. 3 ticked rows out of 20 gives 3. That number is appended to the
                // confirmation text.
                if (grid.ViewGrid.RowCount == 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ErrFrmHr_Candidates_Round_Result_EditList_Convert_Candidates_3", Resources.StringTable.Get(967868)));
                    grid.ViewGrid.Columns["Checkbox"].ClearFilter();
                    return;
                }
                // Only a Yes answer continues; No or Cancel end the method here.
                if (GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgFrmHr_Candidates_Round_Result_EditList_Convert_Candidates_1", "MsgFrmHr_Candidates_Round_Result_EditList_Convert_Candidates_2") + Resources.StringTable.Get(968103) + grid.ViewGrid.RowCount.ToString()) == DialogResult.Yes)
                {
                    GARRERIAMain.WaitDialogShow("", "", "Đang cập nhật ....", "Vui lòng chờ trong giây lát!");

                    // UpdateRecord runs before the conversion call. Keep this order so the record
                    // update happens before roundConvert converts.
                    UpdateRecord();

                    // The converted ids are stored in the listCandidatesID field. An empty result
                    // takes the else branch, which shows a different message and skips the update
                    // and reload.
                    listCandidatesID = roundConvert.ConvertCandidatesToEmployee().ToArray();
                    if (listCandidatesID.Length > 0)
                    {
                        // The wait dialog is hidden before each message box, here, in the else
                        // branch and in the catch.
                        GARRERIAMain.WaitDialogHide();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgFormHr_Candidates_Round_Result_EditList_Convert_Candidates_3", "MsgFormHr_Candidates_Round_Result_EditList_Convert_Candidates_4"));
                        // The returned ids are passed to UpdateCandidates before LoadData reloads.
                        // The view then switches from the ticked-row filter to the candidate-only
                        // Status filter.
                        roundConvert.UpdateCandidates(listCandidatesID);
                        roundConvert.LoadData();
                        grid.ViewGrid.Columns["Checkbox"].ClearFilter();
                        grid.ViewGrid.Columns["Status"].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("Status = 'Candidate'");
                    }
                    else
                    {
                        GARRERIAMain.WaitDialogHide();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgFormHr_Candidates_Round_Result_EditList_Convert_Candidates_5", "MsgFormHr_Candidates_Round_Result_EditList_Convert_Candidates_6"));
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure hides the wait dialog, reports the exception and removes the
                // Checkbox filter so all rows show again.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                grid.ViewGrid.Columns["Checkbox"].ClearFilter();
            }
        }

        private void ApplyFilterCheckChanged(object sender, EventArgs e)
        {
            // A ticked box clears every column filter, including Status; an unticked box restores
            // the candidate-only Status filter. The sender must be a GARRERIACheckCom for the cast
            // to succeed.
            if (((GARRERIACheckCom)sender).CheckBox.Checked)
            {
                grid.ViewGrid.ClearColumnsFilter();
            }
            else
            {
                grid.ViewGrid.Columns["Status"].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("Status = 'Candidate'");
            }
        }

        private void SelectReportPeriod(DateTime dayStart, DateTime dayEnd)
        {
            // Loads the period list and fills the combo with it; index 0 is selected first as the
            // default.
            ArrayList al = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cmbRound.Set(al);
            //combo
            cmbRound.ComboBox.SelectedIndex = 0;
            // Selects the first period whose DayStart and DayEnd both equal the arguments exactly;
            // if none matches, index 0 stays selected.
            for (int i = 0; i < cmbRound.ComboBox.Properties.Items.Count; i++)
            {

                ReportPeriod re = (ReportPeriod)cmbRound.ComboBox.Properties.Items[i];
                if (re.DayStart == dayStart)
                {
                    if (re.DayEnd == dayEnd)
                    {
                        cmbRound.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            //2 dayTime
            dayStartEdit.DateTime.EditValue = dayStart;
            // The editors get the passed dates whether or not a period matched, so they can differ
            // from the selected period.
            dayEndEdit.DateTime.EditValue = dayEnd;
        }

        private void PeriodComboChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Copies the selected period into both editors and into roundConvert, then reloads
                // the data for that range.
                ReportPeriod re = (ReportPeriod)cmbRound.ComboBox.SelectedItem;
                dayStartEdit.DateTime.EditValue = re.DayStart;
                dayEndEdit.DateTime.EditValue = re.DayEnd;
                roundConvert.DayStart = re.DayStart;
                roundConvert.DayEnd = re.DayEnd;
                roundConvert.LoadData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void DateRangeChanged(object sender, EventArgs e)
        {
            // Convert.ToDateTime turns a null EditValue into DateTime.MinValue. Each change of
            // either editor triggers a full reload.
            roundConvert.DayStart = Convert.ToDateTime(dayStartEdit.DateTime.EditValue);
            roundConvert.DayEnd = Convert.ToDateTime(dayEndEdit.DateTime.EditValue);
            roundConvert.LoadData();
        }

        private void ContextMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Menu items are told apart by Name. One item opens the focused candidate, another
                // bulk-sets the focused column, and any other item returns without action.
                string itemName = e.ClickedItem.Name;
                if (itemName == Resources.StringTable.Get(976142))
                {
                    try
                    {
                        // The candidate id comes from the focused row, not from the selection.
                        string candidateId = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[Resources.StringTable.Get(612299)].ToString();
                        GARRERIAMain.WaitDialogShow("", "", Resources.IntConstants.Get(381124), Resources.IntConstants.Get(381128));
                        FrmHr_Candidates_Info_New_EditDetail frmDetail = new FrmHr_Candidates_Info_New_EditDetail(GARRERIAMain, candidateId, Resources.IntConstants.Get(381132) != 0, Resources.IntConstants.Get(381136) != 0);
                        // The wait dialog covers only the construction of the detail form and is
                        // hidden before the modal form is shown.
                        GARRERIAMain.WaitDialogHide();
                        frmDetail.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                    return;
                }
                if (itemName != Resources.StringTable.Get(976179))
                {
                    return;
                }
                // While the value dialog is open, isBusy makes further clicks return at once.
                if (isBusy)
                {
                    return;
                }
                // The edit permission is checked and pending edits are ended before the focused
                // row and column are read.
                CheckSecurityBussiess(DataAction.EditAction);
                EndEdit();
                int rowHandle = grid.ViewGrid.FocusedRowHandle;
                string columnName = grid.CurrentColumnName;
                // A read-only column or a negative row handle (no data row focused) stops the
                // action.
                if (!grid.ViewGrid.Columns[columnName].OptionsColumn.AllowEdit || rowHandle < 0)
                {
                    return;
                }
                DevExpress.XtraGrid.Columns.GridColumn column = grid.ViewGrid.Columns[columnName];
                FrmAdd_Value_Column_Permission frmValue = new FrmAdd_Value_Column_Permission(GARRERIAMain, column);
                // isBusy is set just before the modal dialog opens. It is cleared in the finally
                // block and again after the if, so a cancelled dialog also clears it.
                isBusy = true;
                frmValue.ShowDialog();
                if (frmValue.DialogResult == DialogResult.OK)
                {
                    try
                    {
                        // Selected handles are turned into DataRows first, skipping negative
                        // handles, before any value is written.
                        int[] rows = grid.ViewGrid.GetSelectedRows();
                        ArrayList selectedRows = new ArrayList();
                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                        {
                            if (rows[i] >= 0)
                            {
                                selectedRows.Add(grid.ViewGrid.GetDataRow(rows[i]));
                            }
                        }
                        // BeginUpdate holds back grid repaints while rows change; EndUpdate in the
                        // finally block always pairs with it.
                        grid.ViewGrid.BeginUpdate();
                        for (int i = 0; i < selectedRows.Count; i++)
                        {
                            DataRow row = selectedRows[i] as DataRow;
                            row[columnName] = frmValue.value;
                            // Setting one of the two linked columns recalculates the expiry
                            // column. A new term uses the row's start date, and a new start date
                            // uses the row's term. When CalculateExpiryDate yields no value,
                            // DBNull is stored.
                            if (columnName == Resources.StringTable.Get(25989))
                            {
                                DateTime startDate = Convert.ToDateTime(row[Resources.StringTable.Get(975581)]);
                                DateTime? expiryDate;
                                CalculateExpiryDate(frmValue.value.ToString(), startDate, out expiryDate);
                                if (expiryDate.HasValue)
                                {
                                    row[Resources.StringTable.Get(975618)] = expiryDate;
                                }
                                else
                                {
                                    row[Resources.StringTable.Get(975618)] = DBNull.Value;
                                }
                            }
                            else if (columnName == Resources.StringTable.Get(975581))
                            {
                                DateTime startDate = Convert.ToDateTime(frmValue.value);
                                string term = row[Resources.StringTable.Get(25989)].ToString();
                                DateTime? expiryDate;
                                CalculateExpiryDate(term, startDate, out expiryDate);
                                if (expiryDate.HasValue)
                                {
                                    row[Resources.StringTable.Get(975618)] = expiryDate;
                                }
                                else
                                {
                                    row[Resources.StringTable.Get(975618)] = DBNull.Value;
                                }
                            }
                            // Each changed row also gets its Checkbox value set, and EndEdit
                            // commits the row.
                            row["Checkbox"] = Resources.IntConstants.Get(381168);
                            row.EndEdit();
                        }
                    }
                    finally
                    {
                        isBusy = false;
                        grid.ViewGrid.EndUpdate();
                    }
                }
                isBusy = false;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // After the base layout is saved, each non-separator menu item is registered with
            // GridManager with its availability, width and position. The third item, i = 2, gets
            // RIBBONGRIDSELECT + 2. Separators are skipped but still use up an index.
            base.SaveLayout(ftsmain);
            //custom layout lại cho context menu
            if (contextMenu != null)
            {
                ToolStripItem tsi;
                for (int i = 0; i < contextMenu.Items.Count; i++)
                {
                    if (grid.ContextMenuStrip.Items[i] is ToolStripSeparator == false)
                    {
                        tsi = (ToolStripItem)contextMenu.Items[i];
                        GARRERIAMain.GridManager.AddRibbonCustom(this.Name, "Tool_Chang_Value_Column_Entits", tsi.Name, false, tsi.Available, tsi.Width, GridManager.RIBBONGRIDSELECT + i, false, false, false, false, null, "");
                    }
                }
            }
        }

        private void ContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Finds the first selected data row whose Status is "candidate", ignoring case.
            // menuUncheckAll is enabled only if the focused column ends with "date" or starts with
            // "Birth_Date", e.g. "Join_date". If no selected row is a candidate, the item keeps
            // its current state.
            int[] rows = grid.ViewGrid.GetSelectedRows();
            string columnFocus = grid.ViewGrid.FocusedColumn.FieldName;
            for(int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
            {
                if (rows[i] >= 0)
                {
                    if ((grid.ViewGrid.GetDataRow(rows[i])["Status"].ToString().ToLower() == "Candidate".ToLower()))
                    {
                        if (columnFocus.EndsWith("date") || columnFocus.StartsWith("Birth_Date"))
                        {
                            menuUncheckAll.Enabled = true;
                            return;
                        }
                        menuUncheckAll.Enabled = false;
                        return;
                    }
                }
            }
        }

        private void ContextMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Closing always disables the item, so each opening starts from disabled.
            menuUncheckAll.Enabled = false;
        }

    }
}
