/*
 * Drives the recruitment-round edit list: changing either date editor re-checks the user's
 * permission for the round chosen in roundCombo, reloads the round data and turns editing on or
 * off, and grid context-menu commands act on the focused or selected grid rows. Permission results
 * are kept in permissionRow, and the date handlers save the previous row and date so that a
 * refused check can put both back. Every date change ends by setting the Local_User_Id column
 * filter, which is cleared only when the selected round id equals StatusFilterValue. Commands that
 * call function security stop with the security message before any data call is made.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using GARRERIA.HRMReport;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Recruitment;

namespace GARRERIA.HRMUI.Recruitment
{
	public partial class FrmHr_Recruitment_Round_EditList : FrmDataEditList
	{
        /// <summary>
        /// Runs when the start date changes. It checks permission for the round id in roundCombo.
        /// If the check succeeds, it copies both date editors and the round id into round before
        /// LoadData, so the reload uses the full new range. If the check fails, it undoes the start
        /// date change.
        /// </summary>
        private void HandleStartDateChanged(object sender, EventArgs e)
        {
            try
            {
                // The old start date is read before anything is written, so the editor can be
                // reset to its date part if permission is refused.
                DateTime fromdate = round.DateStart;
                string areaid = roundCombo.ComboBox.EditValue.ToString();
                // Holds the previous permission row so that a failed check, which returns null,
                // does not leave permissionRow null for later handlers.
                var numbertranferjob = permissionRow;
                permissionRow = Hr_Recruitment_Round_Sec_User.CheckPermissionRecruitmentRound(GARRERIAMain, areaid);
                if (permissionRow != null)
                {
                    round.DateStart = (DateTime)dateStart.DateTime.EditValue;
                    round.DateEnd = (DateTime)dateEnd.DateTime.EditValue;
                    round.Rec_Round_Id = roundCombo.ComboBox.EditValue.ToString();
                   ((Hr_Recruitment_Round)DataObject).LoadData();
                    // Editright is compared as text, so only a value whose ToString is exactly
                    // "True" enables editing; "False", an empty value or DBNull all disable it.
                    if(permissionRow["Editright"].ToString() == "True")
                    {
                        SetEditingEnabled(true);
                    }
                    else
                    {
                        SetEditingEnabled(false);
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("garreriaMessageString", "strCannotAccessLabelDepartment"));
                    dateStart.DateTime.EditValue = fromdate.Date;
                    // Restores the permission row saved before the check, then locks editing and
                    // reloads with the unchanged round settings.
                    permissionRow = numbertranferjob;
                    SetEditingEnabled(false);
                    (round as Hr_Recruitment_Round).LoadData();
                }
                // If StatusFilterValue holds the selected round's id, the user filter is cleared
                // and all rows show. Any other round gets the filter Local_User_Id = '-1', which
                // keeps only rows whose user id is the text -1.
                if (round.Rec_Round_Id.Equals(StatusFilterValue))
                {
                    this.grid.ViewGrid.Columns["Local_User_Id"].ClearFilter();
                }
                else
                {
                    this.grid.ViewGrid.Columns["Local_User_Id"].FilterInfo = new ColumnFilterInfo("[Local_User_Id]  = '-1'");
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Mirror of the start-date handler for the end date. Both editors are still copied into
        /// round, and on refusal only the end editor is reset, to the old end date's date part.
        /// </summary>
        private void HandleEndDateChanged(object sender, EventArgs e)
        {
            try
            {
                // Saved before the permission check so the end editor can be rolled back.
                DateTime todate = round.DateEnd;
                string areaid = roundCombo.ComboBox.EditValue.ToString();
                var numbertranferjob = permissionRow;
                permissionRow = Hr_Recruitment_Round_Sec_User.CheckPermissionRecruitmentRound(GARRERIAMain, areaid);
                if (permissionRow != null)
                {
                    round.DateStart = (DateTime)dateStart.DateTime.EditValue;
                    round.DateEnd = (DateTime)dateEnd.DateTime.EditValue;
                    round.Rec_Round_Id = roundCombo.ComboBox.EditValue.ToString();
                    ((Hr_Recruitment_Round)DataObject).LoadData();
                    if (permissionRow["Editright"].ToString() == "True")
                    {
                        SetEditingEnabled(true);
                    }
                    else
                    {
                        SetEditingEnabled(false);
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("garreriaMessageString", "strCannotAccessLabelDepartment"));
                    dateEnd.DateTime.EditValue = todate.Date;
                    permissionRow = numbertranferjob;
                    SetEditingEnabled(false);
                    (round as Hr_Recruitment_Round).LoadData();
                }
                // Same user-column filter rule as the start-date handler, applied after the
                // reload.
                if (round.Rec_Round_Id.Equals(StatusFilterValue))
                {
                    this.grid.ViewGrid.Columns["Local_User_Id"].ClearFilter();
                }
                else
                {
                    this.grid.ViewGrid.Columns["Local_User_Id"].FilterInfo = new ColumnFilterInfo("[Local_User_Id]  = '-1'");
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// When checkActive is ticked, every column filter on the view is removed, not just the
        /// user filter. Unticking puts back only the Local_User_Id = '-1' filter.
        /// </summary>
        private void HandleClearFilterCheckChanged(object sender, EventArgs e)
        {
            if (checkActive.CheckBox.Checked == true)
            {
                grid.ViewGrid.ClearColumnsFilter();
            }
            else
            {
                this.grid.ViewGrid.Columns["Local_User_Id"].FilterInfo = new ColumnFilterInfo("[Local_User_Id]  = '-1'");
            }
        }
        /// <summary>
        /// Creates employee ids for the rows in SelectedRows. CloseEditor first commits any open
        /// cell editor into its row before the rows are passed on.
        /// </summary>
        private void HandleCreateEmployeeIdClick(object sender, EventArgs e)
        {
            ((GridView)this.grid.ViewGrid).CloseEditor();
            try
            {

                try
                {
                    // A GARRERIAException from the function check shows its message and returns.
                    // The outer finally still runs WaitDialogHide, even though no dialog has been
                    // shown yet.
                    this.GARRERIAMain.SecurityManager.CheckSecurity(null, MIRORIAFunctionCollection.EXECU_FRMHR_RECRUITMENT_ROUND_CMDCREATEEMPLOYEEID, DataAction.ExecuteAction, string.Empty);
                }
                catch (GARRERIAException ftsex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ftsex.Message); return;
                }
                // Besides function security, the user needs round-level permission for the round
                // in the combo.
                if (CheckRoundPermission(roundCombo.ComboBox.EditValue.ToString()))
                {
                    string strErrorMsg = string.Empty;
                    GARRERIAMain.WaitDialogShow("", "", "Tạo mã nhân viên cho ứng viên mới", "Vui lòng đợi trong giây lát");
                    // With no selected rows, strErrorMsg stays empty, so the success message and
                    // the reload still run.
                    if (SelectedRows.Count > 0)
                    {
                        // CreateEmployeeID reports failure through its returned text; an empty
                        // string means success.
                        strErrorMsg = round.CreateEmployeeID( SelectedRows);

                    }
                    // The wait dialog is hidden before any message box is shown. The finally block
                    // hides it again on every path, including exceptions.
                    GARRERIAMain.WaitDialogHide();
                    if (string.IsNullOrEmpty(strErrorMsg))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("garreriaMessageString", "StrCreateItemSucessFull"));
                        (round as Hr_Recruitment_Round).LoadData();
                    }
                    else
                        GARRERIAMessageBox.ShowErrorMessage(strErrorMsg);
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("garreriaMessageString", "strCannotAccessLabelDepartment"));
                }
                return;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                GARRERIAMain.WaitDialogHide();
            }
        }
        
        /// <summary>
        /// After the base layout is saved, each context-menu item from index 20 onward is stored
        /// through ChangeColumnPara. The item's upper-cased name is the key, and its Available flag
        /// and Width are saved with order 20 + i. For example, an item at index 23 is saved with
        /// order 43.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (this.contextMenu != null)
            {
                ToolStripItem item;
                for (int i = 20; i < this.contextMenu.Items.Count; i++)
                {
                    // The separator test reads grid.ContextMenuStrip at the same index as
                    // contextMenu. Items found to be separators there are not saved.
                    if (grid.ContextMenuStrip.Items[i] as ToolStripSeparator == null)
                    {
                        item = this.contextMenu.Items[i];
                        this.GARRERIAMain.GridManager.ChangeColumnPara(this.Name, "DefaultValue", item.Name.ToUpper(), true, item.Available, item.Width, 20 + i, 80, true, true, true, "DefaultValue", "");
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's Name. Each branch is a separate if, so exactly one
        /// matching name runs its block.
        /// </summary>
        private void HandleGridMenuItemClick(System.Object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            int rowHandle;
            string columnName;

            string itemName = e.ClickedItem.Name;
            if (itemName.Equals("cmdEditDetail"))
            {
                try
                {
                    // If no data row is focused, GetDataRow returns null and the indexer throws.
                    // That exception reaches ProcessException below, and no form is opened.
                    string evId = ((GridView)grid.ViewGrid).GetDataRow(((GridView)grid.ViewGrid).FocusedRowHandle)["Rec_Round_Id"].ToString();
                    int focusedRowHandle = ((GridView)grid.ViewGrid).FocusedRowHandle;
                    GARRERIAMain.WaitDialogShow("", "", "Load thông tin ứng viên", "Vui lòng đợi trong giây lát");
                    // The wait dialog covers only the construction of the candidate form. It is
                    // hidden before ShowDialog blocks.
                    FrmHr_Candidates_Info_New_EditDetail frmEdit = new FrmHr_Candidates_Info_New_EditDetail(GARRERIAMain, evId, false, true);
                    GARRERIAMain.WaitDialogHide();
                    DialogResult result = frmEdit.ShowDialog();
                }
                catch (Exception ex)
                {
                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
            //Sửa
            if (itemName.Equals("cmdEditTable"))
            {
                // isColumnEditing blocks a second bulk edit while the value dialog from an earlier
                // click is still open.
                if (isColumnEditing == true) return;

                this.CheckSecurityBussiess(DataAction.EditAction);
                this.EndEdit();

                rowHandle = ((GridView)grid.ViewGrid).FocusedRowHandle;
                columnName = grid.CurrentColumnName;

                // Stops when the current column is read-only or the focused handle is negative, as
                // it is for group rows or when no row is focused.
                if (!((GridView)grid.ViewGrid).Columns[columnName].OptionsColumn.AllowEdit || rowHandle < 0)
                {
                    return;
                }

                DevExpress.XtraGrid.Columns.GridColumn columnValue = ((GridView)grid.ViewGrid).Columns[columnName];
                FrmAdd_Value_Column_Permission v = new FrmAdd_Value_Column_Permission(GARRERIAMain, columnValue);
                isColumnEditing = true;
                DialogResult r = v.ShowDialog();
                if (v.DialogResult == DialogResult.OK)
                {
                    try
                    {
                        // Selected handles are turned into DataRows before any value is written.
                        // Negative handles, such as group rows, are skipped.
                        int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                        ArrayList arr = new ArrayList();
                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                        {
                            if (selectedRows[i] >= 0)
                            {
                                arr.Add(grid.ViewGrid.GetDataRow(selectedRows[i]));
                            }
                        }

                        // BeginUpdate holds back grid repaints while every row is changed. The
                        // finally block always calls EndUpdate to balance it.
                        grid.ViewGrid.BeginUpdate();
                        for (int i = 0; i < arr.Count; i++)
                        {
                            DataRow row = arr[i] as DataRow;
                            // Every collected row gets the same value from the dialog in the
                            // focused column, and IsInsert is set to 0.
                            row[columnName] = v.value;
                            row["IsInsert"] = 0;
                            row.EndEdit();
                        }
                    }
                    finally
                    {
                        isColumnEditing = false;
                        grid.ViewGrid.EndUpdate();
                    }
                }
                // Also clears the flag when the dialog is cancelled, because the finally above
                // runs only on OK.
                isColumnEditing = false;
            }
            //Khôi phục round
            if (itemName.Equals("cmdRestoreRound"))
            {
                try
                {
                    try
                    {
                        // Restoring needs its own function right. A refusal shows the security
                        // message and stops before the wait dialog appears.
                        this.GARRERIAMain.SecurityManager.CheckSecurity(null, MIRORIAFunctionCollection.EXECU_FRMHR_RECRUITMENT_ROUND_CMDRESTOREROUND, DataAction.ExecuteAction, string.Empty);
                    }
                    catch (GARRERIAException ftsex)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(ftsex.Message); return;
                    }
                    this.GARRERIAMain.WaitDialogShow("", "", "Đang xóa đợt tuyển dụng", "Vui lòng đợi trong giấy lát");
                    // All values passed to the restore call come from the focused row.
                    DataRow currentRow = ((GridView)this.grid.ViewGrid).GetDataRow(((GridView)this.grid.ViewGrid).FocusedRowHandle);
                    string nameConfigByDate = currentRow["Name_Config_By_Date"].ToString();
                    string fromDate = currentRow["FromDt1"].ToString();
                    string toDate = currentRow["ToDt1"].ToString();
                    string recRoundID = currentRow["Rec_Round_Id"].ToString();
                    // Floor_Area_Id must parse as a Guid. If it does not, FormatException goes to
                    // the catch below.
                    Guid floorAreaID = Guid.Parse(currentRow["Floor_Area_Id"].ToString());
                    string result ;
                    // The procedure reports through result. Empty means success. Text starting
                    // with DELSTART is treated as a message key and localized. Any other text is
                    // shown as it is.
                    round.RestoreRound_SP(nameConfigByDate, toDate, floorAreaID, recRoundID, out result);
                    if (result != string.Empty)
                    {
                        
                        // Each branch hides the wait dialog itself before its message box, because
                        // this block has no finally.
                        if (result.StartsWith("DELSTART"))
                        {
                            this.GARRERIAMain.WaitDialogHide();
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(result));
                        }    
                        else
                        {
                            this.GARRERIAMain.WaitDialogHide();
                            GARRERIAMessageBox.ShowErrorMessage(result);
                        }       
                    }                        
                    else
                    {
                        this.GARRERIAMain.WaitDialogHide();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("LblCompleted"));
                        (round as Hr_Recruitment_Round).LoadData();
                    }
                    
                }
                catch (Exception ex)
                {
                    this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
            //Xóa toàn bộ đợt tuyển dụng
            if (itemName.Equals("cmdDeleteAllRound"))
            {
                try
                {
                    // Deleting every round of a floor area needs its own function right; a refusal
                    // returns with the security message.
                    this.GARRERIAMain.SecurityManager.CheckSecurity(null, MIRORIAFunctionCollection.EXECU_FRMHR_RECRUITMENT_ROUND_CMDDELETEALLROUND, DataAction.ExecuteAction, string.Empty);
                }
                catch (GARRERIAException ftsex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ftsex.Message); return;
                }
                DataRow currentRow = ((GridView)this.grid.ViewGrid).GetDataRow(((GridView)this.grid.ViewGrid).FocusedRowHandle);

                // DeleteAllRound is keyed by the focused row's floor area Guid and round id, and
                // its boolean result chooses the message.
                if (round.DeleteAllRound(Guid.Parse(currentRow["Floor_Area_Id"].ToString()), currentRow["Rec_Round_Id"].ToString()))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("LblDeleteSucess"));
                }
                else
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("LblCannotDelete"));
                // The list reloads whether or not the delete succeeded.
                this.DataObject.LoadData();
            }
            // Opens the document list for the focused round. It passes the round's primary id,
            // round id and config name, and the final argument is false.
            if (itemName.Equals("cmdApplyDoc"))
            {
                try
                {
                    DataRow currentRow = ((GridView)this.grid.ViewGrid).GetDataRow(((GridView)this.grid.ViewGrid).FocusedRowHandle);
                    // With no focused data row, nothing is opened.
                    if (currentRow != null)
                    {
                        FrmHr_Recruitment_Round_Document_EditList frmView = new FrmHr_Recruitment_Round_Document_EditList(GARRERIAMain, currentRow["Hr_Recruitment_Round_ID"].ToString(), currentRow["Rec_Round_Id"].ToString(), currentRow["Name_Config_By_Date"].ToString(), false);
                        DialogResult result = frmView.ShowDialog();
                        
                    }
                    
                }
                catch (Exception ex)
                {
                    this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
        }
        //Mở khóa cmdEditTable lên để click được
        private void HandleContextMenuClosing(System.Object sender, System.Windows.Forms.ToolStripDropDownClosingEventArgs e)
        {
            // Runs on every close of the menu, whichever item was clicked and even if none was.
            editMenuItem.Enabled = true;
        }
    }
}
