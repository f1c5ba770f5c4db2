/*
 * Drives a recruitment round list form: printing selected candidates, running round stored
 * procedures, converting checked candidates, and reloading when the period or round changes. The
 * handlers share the round object (Rec_Round_Id, DateStart, DateEnd, ParaSQL), the
 * periodStart/endDate fields, permissionRow, the SelectedRows and CheckedRows collections, and the
 * filter on the IsSelect grid column. Choosing a period writes its bounds to the editors, the
 * fields, round and its SQL parameters, then reloads DataObject. Choosing a round checks the
 * user's permission for it and reloads, or reverts the combo to the previous round. Several
 * actions filter the grid to IsSelect = True rows and clear that filter when they finish.
 */
namespace GARRERIA.HRMUI.Recruitment
{
    using DevExpress.XtraEditors;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness;
    using GARRERIA.HRMBusiness.Recruitment;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using GARRERIA.HRMUI.Systems;

    public partial class FrmHr_Recruitment_Round_EditList : FrmDataEditList
    {
        /// <summary>
        /// Does nothing without a selection; otherwise it gathers the Cand_Id of each selected row
        /// and lets an email-type dialog choose which print form receives the list.
        /// </summary>
        public override void PrintRecord()
        {
            if(grid.ViewGrid.SelectedRowsCount <= 0)
            {
                return;
            }

            int[] selectedRows = grid.ViewGrid.GetSelectedRows();
            List<string> candidateIdList = new List<string>();
            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
            {
                // In the DevExpress grid, group rows have negative handles and no data row, so
                // they are skipped.
                if(selectedRows[i] >= 0)
                {
                    candidateIdList.Add(grid.ViewGrid.GetDataRow(selectedRows[i])["Cand_Id"].ToString());
                }
                
            }
            
            try
            {
                FrmHr_Recruitment_Round_Email_Type_Select frmEmailType = new FrmHr_Recruitment_Round_Email_Type_Select();
                // Cancelling the type dialog opens nothing. Is_Send_Mail_Candidates false opens
                // the round print form and true opens the candidate print form. Both receive the
                // same id list and its count.
                if (frmEmailType.ShowDialog() == DialogResult.OK)
                {
                    if (!frmEmailType.Is_Send_Mail_Candidates)
                    {
                        FrmHr_Recruitment_Round_Print frmPrint = new FrmHr_Recruitment_Round_Print(GARRERIAMain, candidateIdList, candidateIdList.Count);
                        DialogResult r = frmPrint.ShowDialog(this);
                    }
                    else
                    {
                        FrmHr_Recruitment_Round_Candidates_Print frmPrint = new FrmHr_Recruitment_Round_Candidates_Print(GARRERIAMain, candidateIdList, candidateIdList.Count);
                        DialogResult r = frmPrint.ShowDialog(this);
                    }
                }
                
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            
        }

        /// <summary>
        /// Maps a table name to its dictionary list form type through the shared lookup; the detail
        /// form type below comes from the HRM lookup instead.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override void UpdateRecord()
        {
            try
            {
                // A failed security check shows its message and returns before the grid is
                // touched.
                GARRERIAMain.SecurityManager.CheckSecurity(null, MIRORIAFunctionCollection.EXECU_FRMHR_RECRUITMENT_ROUND_CMDUPDATE, DataAction.ExecuteAction, "");
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return;
            }
            // Commits any open cell edit, so that an IsSelect box just ticked counts under the
            // filter applied next.
            grid.ViewGrid.CloseEditor();
            // With the filter on, RowCount is the number of ticked rows. For example, 3 ticked
            // rows out of 10 gives RowCount 3, which is the count passed into the confirmation
            // text.
            grid.ViewGrid.Columns["IsSelect"].FilterInfo = new ColumnFilterInfo("IsSelect = True");
            if (grid.ViewGrid.RowCount == 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("hr_Recruitment.error_noemptyrows", "Data chưa đúng để xử lý."));
                grid.ViewGrid.Columns["IsSelect"].ClearFilter();
                return;
            }
            else
            {
                // Only an OK result goes on. Any other answer rejects the table's pending changes,
                // which undoes the ticks, and leaves the IsSelect filter set.
                if (GARRERIAMessageBox.ShowYesNoCancelMessage(String.Format(GARRERIAMain.ResourceManager.GetString("hr_Recruitment.question_create_round_filter"), "(", ")", grid.ViewGrid.RowCount.ToString())) != DialogResult.OK)
                {
                    DataObject.DataTable.RejectChanges();
                    grid.ViewGrid.Columns["IsSelect"].FilterInfo = new ColumnFilterInfo("IsSelect = True");
                    return;
                }

                EndEdit();
                try
                {
                    
                    // A non-empty error string is shown and the method returns. The finally block
                    // still runs on that return: it clears the filter and SelectedRows, reloads
                    // round and hides the wait dialog.
                    round.CreateDSRecNextRoundFilter_SP(out var error);
                    GARRERIAMain.WaitDialogHide();
                    if (error != String.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(error);
                        return;
                    }
                    else
                    {
                        ShowToolBarMSG(GARRERIAMain.MsgManager.Localize("updatedata"));
                    }
                }
                catch (Exception ex)
                {
                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
                finally
                {
                    grid.ViewGrid.Columns["IsSelect"].ClearFilter();
                    SelectedRows.Clear();
                    round.LoadData();
                    GARRERIAMain.WaitDialogHide();
                }
            }
        }

        /// <summary>
        /// Reloads the period list with ShowHistory and selects index 0 by default. It then picks
        /// the first period whose start and end both equal the given dates. If none matches, index
        /// 0 stays selected, yet the date editors still receive the given dates.
        /// </summary>
        private void SelectPeriodForDates(DateTime dtStart, DateTime dtEnd)
        {
            ArrayList listPeriods = ReportPeriod.LoadReportPeriod(GARRERIAMain, dtHistoryPeriod: ShowHistory);
            periodCombo.Set(listPeriods);
            periodCombo.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < periodCombo.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rptPeriod = (ReportPeriod)periodCombo.ComboBox.Properties.Items[i];
                if (rptPeriod.DayStart == dtStart)
                {
                    if (rptPeriod.DayEnd == dtEnd)
                    {
                        periodCombo.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            dateStart.DateTime.EditValue = dtStart;
            dateEnd.DateTime.EditValue = dtEnd;
        }

        public override void SetControls()
        {
            // Binds the round combo to the Rec_Round table of DataObject's DataSet, showing
            // Rec_Round_Name and keyed by Rec_Round_Id, then selects the first round. Approve and
            // reject stay disabled until a round change turns them on.
            roundCombo.Set(GARRERIAMain, "Rec_Round_Name", DataObject.DataSet, "Rec_Round", "Rec_Round_Id", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            roundCombo.ComboBox.ItemIndex = 0;
            ApproveButton.Enabled = false;
            RejectButton.Enabled = false;
            ShowContextMenu = false;
        }

        /// <summary>
        /// The order of checks is: security, then CheckRoundPermission for the chosen round, and
        /// only then the filter procedure under a wait dialog.
        /// </summary>
        private void OnGetCandidatesClick(object sender, EventArgs e)
        {
            string error;
            try
            {
                try
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(null, MIRORIAFunctionCollection.EXECU_FRMHR_RECRUITMENT_ROUND_CMDGETCANDIDATE, DataAction.ExecuteAction, "");
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    return;
                }

                // A null EditValue makes ToString throw here; the outer catch passes that
                // exception to ExceptionManager.
                if (CheckRoundPermission(roundCombo.ComboBox.EditValue.ToString()))
                {
                    GARRERIAMain.WaitDialogShow("", "", 10, 50);
                    round.CreateDSRecRoundFilter_SP(out error);


                    GARRERIAMain.WaitDialogHide();
                    if (error != String.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(error);
                        return;
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ERROR", "Bước tuyển dụng đã bị khóa!"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                // Hides the wait dialog on every exit, including exceptions thrown after it was
                // shown; on the normal path this repeats the earlier hide.
                GARRERIAMain.WaitDialogHide();
            }
        }

        private void OnConvertToListClick(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(null, MIRORIAFunctionCollection.EXECU_FRMHR_RECRUITMENT_ROUND_CMDTOLISTCONVERT, DataAction.ExecuteAction, "");
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    return;
                }
                if (CheckRoundPermission(roundCombo.ComboBox.EditValue.ToString()))
                {
                    // With no checked rows the handler does nothing beyond clearing the filter.
                    // Otherwise the ids are joined with commas, so A and B become "A,B".
                    if (CheckedRows.Count > 0)
                    {
                        round.MoveToRecRoundConvert_SP(string.Join(",", CheckedRows), out var error);

                        if (!String.IsNullOrEmpty(error))
                        {
                            // An error is logged and shown, and the method returns without
                            // unticking rows or opening the convert form.
                            GARRERIAMain.ExceptionManager.LogError(error);
                            GARRERIAMessageBox.ShowErrorMessage(error);
                            return;
                        }
                        // Unticks every IsSelect row in the table once the move has succeeded.
                        foreach (DataRow row in DataObject.DataTable.Select("IsSelect = True"))
                        {
                            row["IsSelect"] = false;
                        }
                        // Opens the convert form without blocking, passing the checked ids and the
                        // editor dates. Convert.ToDateTime turns a null EditValue into
                        // DateTime.MinValue.
                        FrmHr_Rec_Round_Convert_EditList frmEdit = new FrmHr_Rec_Round_Convert_EditList(GARRERIAMain, CheckedRows.ToArray(), Convert.ToDateTime(dateStart.DateTime.EditValue), Convert.ToDateTime(dateEnd.DateTime.EditValue));
                        frmEdit.Show();


                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ERROR", "Bước tuyển dụng đã bị khóa!"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                // Runs on every exit, including the security failure return.
                grid.ViewGrid.Columns["IsSelect"].ClearFilter();
            }
        }

        /// <summary>
        /// periodStart and endDate are set before UpdateRoundParameters, which reads them. The SQL
        /// parameters are rewritten before DataObject.LoadData runs. Only GARRERIAException is
        /// caught here.
        /// </summary>
        private void OnPeriodSelected(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod period = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                dateStart.DateTime.EditValue = period.DayStart;
                dateEnd.DateTime.EditValue = period.DayEnd;
                round.DateStart = period.DayStart;
                round.DateEnd = period.DayEnd;
                periodStart = period.DayStart;
                endDate = period.DayEnd;
                round.Rec_Round_Id = roundCombo.ComboBox.EditValue.ToString();
                UpdateRoundParameters();
                DataObject.LoadData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void UpdateRoundParameters()
        {
            try
            {
                // When ParaSQL is null nothing is written. Otherwise both dates go in as
                // zero-padded year-month-day text through MakeSQLString.
                if (round.ParaSQL != null)
                {
                    round.ParaSQL["@DateStart"] = StringUtil.MakeSQLString("string", periodStart.ToString("yyyy-MM-dd"), "");
                    round.ParaSQL["@DateEnd"] = StringUtil.MakeSQLString("string", endDate.ToString("yyyy-MM-dd"), "");

                }

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnRoundComboChanged(object sender, EventArgs e)
        {
            checkActive.CheckBox.Checked = false;
            bool haveRecRoundId = CheckRoundPermission(roundCombo.ComboBox.EditValue.ToString());

            // Only the first round enables the next-round, approve and reject buttons. Any other
            // index disables only next-round, so approve and reject keep their previous state
            // unless the branch below turns them off.
            if (roundCombo.ComboBox.ItemIndex == 0)
            {
                btnNextRound.Enabled = true;
                RejectButton.Enabled = true;
                ApproveButton.Enabled = true;
            }
            else
            {
                btnNextRound.Enabled = false;
            }
            // When the chosen round equals StatusFilterValue, all column filters are cleared.
            // Otherwise the selection state is reset and rows whose Rec_Round_Id is
            // CONG_VIEC_CHO_DUYET are hidden.
            if (StatusFilterValue == roundCombo.ComboBox.EditValue.ToString())
            {
                grid.ViewGrid.ClearColumnsFilter();
            }
            else
            {
                ApproveButton.Enabled = false;
                RejectButton.Enabled = false;
                SelectedRows.Clear();
                grid.ViewGrid.Columns["IsSelect"].ClearFilter();
                grid.ViewGrid.Columns["Rec_Round_Id"].FilterInfo = new ColumnFilterInfo("Rec_Round_Id <> 'CONG_VIEC_CHO_DUYET'");
            }
            try
            {
                // The previous round id and permission row are saved so that they can be restored
                // if the new round is refused.
                string recRoundId = round.Rec_Round_Id;
                // An empty EditValue text gives an empty id; otherwise the id is trimmed before
                // the permission lookup.
                string recRoundIdInput = String.IsNullOrEmpty(roundCombo.ComboBox.EditValue.ToString()) == false ? roundCombo.ComboBox.EditValue.ToString().Trim() : string.Empty;
                DataRow drTemp = permissionRow;

                permissionRow = Hr_Recruitment_Round_Sec_User.CheckPermissionRecruitmentRound(GARRERIAMain, recRoundIdInput);
                if (permissionRow != null)
                {
                    round.DateStart = Convert.ToDateTime(dateStart.DateTime.EditValue);
                    round.DateEnd = Convert.ToDateTime(dateEnd.DateTime.EditValue);
                    round.Rec_Round_Id = roundCombo.ComboBox.EditValue.ToString();
                    DataObject.LoadData();
                    // Editing is turned off when the permission row's IS_LASTEST_ROUND reads
                    // "True" and turned on otherwise.
                    if (StringUtil.StringEqual(permissionRow["IS_LASTEST_ROUND"].ToString(), "True"))
                    {
                        SetEditingEnabled(false);
                    }
                    else
                    {
                        SetEditingEnabled(true);
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ERROR", "Dữ liệu bước tuyển dụng này không phù hợp với người đăng nhập!"));
                    // On refusal the combo, permissionRow and round data go back to the previous
                    // round, and editing is turned on.
                    roundCombo.ComboBox.EditValue = recRoundId;
                    permissionRow = drTemp;

                    SetEditingEnabled(true);

                    round.LoadData();
                }

               
                // Uses round.Rec_Round_Id, which after a refusal still holds the previous round,
                // to decide whether rows of that status stay hidden.
                if (StringUtil.StringEqual(round.Rec_Round_Id, StatusFilterValue))
                {
                    grid.ViewGrid.Columns["Rec_Round_Id"].ClearFilter();
                }
                else
                {
                    grid.ViewGrid.Columns["Rec_Round_Id"].FilterInfo = new ColumnFilterInfo("Rec_Round_Id <> 'CONG_VIEC_CHO_DUYET'");
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

    }
}
