/*
 * Applies one edit to every selected data row of the time-work grid for the day in dayStart,
 * taking one of three paths chosen by the column name. For the four HRM218–HRM221 columns it asks
 * for a time and, for each selected row, either blanks or moves the matching punch record in
 * HR_TIME_CHECKINOUT, or adds a new one. It then saves those records and recalculates the
 * timesheet for the affected HRM175 values. For other allowed columns it writes the value from a
 * dialog straight into the selected DataRows. For the HRM224 column it also updates the employee
 * shift plan and recalculates the rows whose value changed. All paths share dayStart,
 * mHr_Time_Work_V4 and the grid's current selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_1_EditList : FrmDataEditList
    {
        #region Cập nhật giờ
        /// <summary>
        /// columnName selects the path, and allow permits editing columns that match none of the
        /// special cases. Any exception escaping the inner handlers is reported through the outer
        /// catch as a plain message.
        /// </summary>
        private void EditSelectedRows(string columnName, bool allow)
        {
            try
            {
                // No edit of any kind is made while the data for dayStart is locked. This check
                // runs before the selection is even read.
                if (mHr_Time_Work_V4.Check_LockData(dayStart))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize((int)Messages.Unexecuted_Because_Locking_Time));
                    return;
                }

                // A negative focused handle means no data row has focus, so the method stops
                // before any dialog opens.
                if (grid.ViewGrid.FocusedRowHandle < 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(ConstantVariable.ConstantMessage.AlertFormNull);
                    return;
                }

                // This guard repeats the later branch conditions in negated form. A column that is
                // not a time column, not a HRM222-suffixed column (HRM232 excepted) and not HRM224
                // can only be edited when allow is true.
                if (!columnName.Equals(this.HRM218.DataSetV2_Columns) && !columnName.Equals(this.HRM219.DataSetV2_Columns) && !columnName.Equals(this.HRM220.DataSetV2_Columns) && !columnName.Equals(this.HRM221.DataSetV2_Columns))
                {
                    if (!columnName.EndsWith(this.HRM222.Caption_English) || columnName.Equals(this.HRM232.DataSetV2_Columns))
                    {
                        if (!columnName.Equals(this.HRM224.Caption_English))
                        {
                            if (!allow)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Update_Time_MessageBoxPara6", "Không được sửa giờ thủ công"));
                                return;
                            }
                        }
                    }
                }

                // The selection is captured once here, so rows selected after the dialogs open are
                // not affected.
                int[] RowHandle = grid.ViewGrid.GetSelectedRows();
                if (RowHandle.Length == 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(ConstantVariable.ConstantMessage.AlertFormNull);
                    return;
                }

                // listRowFocus holds the DataRows themselves rather than handles, so later writes
                // still reach the right rows even if the grid re-sorts. sListAdmin collects each
                // row's HRM175 value with HRM225 before it, for the timesheet recalculation. With
                // values A and B it becomes HRM225+"A"+HRM225+"B".
                ArrayList listRowFocus = new ArrayList();
                string sListAdmin = string.Empty;

                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                {
                    // Negative handles, such as group rows, are skipped because they have no
                    // DataRow and no HRM175 cell.
                    if (RowHandle[i] >= 0)
                    {
                        listRowFocus.Add(grid.ViewGrid.GetDataRow(RowHandle[i]));
                        sListAdmin += this.HRM225.Caption_English + grid.ViewGrid.GetRowCellValue(RowHandle[i], this.HRM175.Caption_English).ToString();
                    }
                }

                // This is the punch-time path. It always ends at the return below, whether the
                // dialog is confirmed or cancelled, so it never falls through into the
                // column-update branches.
                if (columnName.Equals(this.HRM218.DataSetV2_Columns) || columnName.Equals(this.HRM219.DataSetV2_Columns) || columnName.Equals(this.HRM220.DataSetV2_Columns) || columnName.Equals(this.HRM221.DataSetV2_Columns))
                {
                    #region Chấm 1 ca
                    // The permission check runs before any dialog is shown or any data is changed.
                    base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT, MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT, DataAction.ExecuteAction, DataAction.EditAction);

                    FrmAdd_Value_TimeCheck frm = new FrmAdd_Value_TimeCheck(GARRERIAMain);
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        string error = string.Empty;
                        try
                        {
                            // num_add and num_sub bound a random minute offset applied to each
                            // row's new punch. value_text is written as the note on every record
                            // touched.
                            DateTime value_time = Convert.ToDateTime(frm.value_time);
                            string value_text = frm.value_text;

                            int num_add = frm.num_add;
                            int num_sub = frm.num_sub;

                            // LinkID remembers the last HRM170 value whose shift date was looked
                            // up. Consecutive rows that share it reuse the date already put into
                            // value_time.
                            string LinkID = string.Empty;

                            // Only punches from the start of the day before to the end of the day
                            // after dayStart are loaded, with checktype 0 excluded. Any punch outside this window is
                            // not seen by Find, so a matching time outside it gets a duplicate
                            // insert instead of an update.
                            string sql_check = string.Format("SELECT * FROM HR_TIME_CHECKINOUT WHERE CHECKTIME >= CONVERT(DATE,'{0}',103) AND CHECKTIME < CONVERT(DATE,'{1}',103)  AND checktype <> 0",
                                dayStart.AddDays(-1).ToString("dd/MM/yyyy"), dayStart.AddDays(2).ToString("dd/MM/yyyy"));

                            // Every lookup below works against this one in-memory table. Rows
                            // deleted, changed or added in one iteration are therefore visible to
                            // the iterations that follow.
                            Dm_Time_CheckInOut oDm_Time_CheckInOut2 = new Dm_Time_CheckInOut(GARRERIAMain, sql_check);

                            int status = 0;
                            // A time of exactly 00:00 is taken as a request to remove each
                            // selected row's current punch instead of setting a new one.
                            if (value_time.Hour == 0 && value_time.Minute == 0)
                            {
                                for (int i = 0; i < listRowFocus.Count; i++)
                                {

                                    DataRow dr = (DataRow)listRowFocus[i];
                                    status = Convert.ToInt32(dr[this.HRM233.DataSetV2_Columns]);
                                    // Rows whose cell already holds exactly dayStart are left
                                    // alone.
                                    if (dayStart.CompareTo(Convert.ToDateTime(dr[columnName])) != 0)
                                    {
                                        // Rows.Find with two values relies on the table's primary
                                        // key being (status, time) in that order. The status taken
                                        // from the grid row keeps punches of different check types
                                        // apart.
                                        DataRow row1 = oDm_Time_CheckInOut2.DataTable.Rows.Find(new object[] { status, Convert.ToDateTime(dr[columnName]) });
                                        if (row1 != null)
                                        {
                                            // A punch whose HRM235 value equals HRM182 is not
                                            // deleted. It is only re-flagged with HRM203 and given
                                            // the note, while any other matching punch is removed.
                                            if (row1[this.HRM235.DataSetV2_Columns].ToString().Equals(this.HRM182.Caption_English))
                                            {
                                                row1[this.HRM236.DataSetV2_Columns] = this.HRM203.Caption_English;
                                                row1[this.HRM237.DataSetV2_Columns] = value_text;
                                            }
                                            else
                                            {
                                                row1.Delete();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // One Random instance serves the whole loop, so each row gets its
                                // own offset.
                                Random ran = new Random();
                                for (int i = 0; i < listRowFocus.Count; i++)
                                {
                                    DataRow dr = (DataRow)listRowFocus[i];
                                    // A DBNull cell passes the null test but gives an empty string
                                    // here, so rows with no HRM170 value are skipped.
                                    if (dr[this.HRM170.Caption_English] != null)
                                    {
                                        if (dr[this.HRM170.Caption_English].ToString().Length > 0)
                                        {
                                            status = Convert.ToInt32(dr[this.HRM233.DataSetV2_Columns]);

                                            if (!LinkID.Equals(dr[this.HRM170.Caption_English].ToString()))
                                            {
                                                LinkID = dr[this.HRM170.Caption_English].ToString();
                                                DataRow rowSearch = Hr_Shift_V2.GetShiftRow_3(mHr_Time_Work_V4.DataSet.Tables[this.HRM143.Caption_English], LinkID);
                                                // The shift column is named by removing the HRM166
                                                // and HRM238 text from columnName. The date is then
                                                // taken from that shift's row, so a punch is placed
                                                // on the shift's date, which may differ from
                                                // dayStart.
                                                DateTime dateShift = Convert.ToDateTime(rowSearch[columnName.Replace(this.HRM166.Caption_English, string.Empty).Replace(this.HRM238.Caption_English, string.Empty)]);
                                                // Only the hour and minute from the dialog are kept,
                                                // and seconds are set to zero. For example, a dialog
                                                // time of 08:00 on a shift dated the next day yields
                                                // 08:00 on that next day.
                                                value_time = new DateTime(dateShift.Year, dateShift.Month, dateShift.Day, value_time.Hour, value_time.Minute, ConstantVariable.ConstantValue.NumberZero);
                                            }
                                            // Random.Next excludes its upper bound, so num_sub 3
                                            // and num_add 5 give an offset from -3 to 4 minutes.
                                            // With a base of 08:00, an offset of 4 yields 08:04.
                                            int add_val = ran.Next(-num_sub, num_add);
                                            DateTime add_new = value_time.AddMinutes(add_val);

                                            // If the new time equals the row's current punch,
                                            // nothing is changed for that row.
                                            if (add_new.CompareTo(Convert.ToDateTime(dr[columnName])) != 0)
                                            {
                                                // row is any punch already at the new time, and row1
                                                // is the punch at the row's current time. The four
                                                // combinations of the two decide whether records are
                                                // re-flagged, deleted, moved or inserted.
                                                DataRow row = oDm_Time_CheckInOut2.DataTable.Rows.Find(new object[] { status, add_new });
                                                DataRow row1 = oDm_Time_CheckInOut2.DataTable.Rows.Find(new object[] { status, Convert.ToDateTime(dr[columnName]) });
                                                if (row != null)
                                                {
                                                    // When both punches exist, the old one is kept only
                                                    // if it carries the HRM182 marker, in which case
                                                    // both are flagged HRM203. Otherwise the old one is
                                                    // removed and the existing new-time punch is flagged
                                                    // HRM239.
                                                    if (row1 != null)
                                                    {
                                                        if (row1[this.HRM235.DataSetV2_Columns].ToString().Equals(this.HRM182.Caption_English))
                                                        {
                                                            row1[this.HRM236.DataSetV2_Columns] = this.HRM203.Caption_English;
                                                            row1[this.HRM237.DataSetV2_Columns] = value_text;
                                                            row[this.HRM236.DataSetV2_Columns] = this.HRM203.Caption_English;
                                                            row[this.HRM237.DataSetV2_Columns] = value_text;
                                                        }
                                                        else
                                                        {
                                                            row1.Delete();
                                                            row[this.HRM236.DataSetV2_Columns] = this.HRM239.Caption_English;
                                                            row[this.HRM237.DataSetV2_Columns] = value_text;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        row[this.HRM236.DataSetV2_Columns] = this.HRM239.Caption_English;
                                                        row[this.HRM237.DataSetV2_Columns] = value_text;
                                                    }
                                                }
                                                else
                                                {
                                                    if (row1 != null)
                                                    {
                                                        if (row1[this.HRM235.DataSetV2_Columns].ToString().Equals(this.HRM182.Caption_English))
                                                        {
                                                            row1[this.HRM236.DataSetV2_Columns] = this.HRM203.Caption_English;
                                                            row1[this.HRM237.DataSetV2_Columns] = value_text;

                                                            // The marked old punch stays in place with its
                                                            // HRM203 flag, and a separate record is inserted at
                                                            // the new time.
                                                            DataRow rowAdd = oDm_Time_CheckInOut2.AddNew();
                                                            rowAdd[this.HRM240.DataSetV2_Columns] = string.Empty;
                                                            rowAdd[this.HRM181.Caption_English] = this.HRM206.Caption_English;
                                                            rowAdd[this.HRM241.DataSetV2_Columns] = add_new;
                                                            // HRM242 receives only the date part of add_new,
                                                            // while HRM241 holds the full time. So 08:04 on 5
                                                            // March stores midnight of 5 March there.
                                                            rowAdd[this.HRM242.DataSetV2_Columns] = new DateTime(add_new.Year, add_new.Month, add_new.Day);
                                                            rowAdd[this.HRM233.DataSetV2_Columns] = status;
                                                            rowAdd[this.HRM175.Caption_English] = dr[this.HRM175.Caption_English];
                                                            // New records carry the HRM182 marker. A later edit
                                                            // therefore re-flags them through the branches above
                                                            // instead of deleting or moving them.
                                                            rowAdd[this.HRM235.DataSetV2_Columns] = this.HRM182.Caption_English;
                                                            rowAdd[this.HRM243.DataSetV2_Columns] = DateTime.Now;
                                                            rowAdd[this.HRM237.DataSetV2_Columns] = value_text;
                                                            rowAdd.EndEdit();

                                                        }
                                                        else
                                                        {
                                                            // An unmarked old punch is moved by rewriting its
                                                            // time in place. No second record is created.
                                                            row1[this.HRM241.DataSetV2_Columns] = add_new;
                                                            row1[this.HRM237.DataSetV2_Columns] = value_text;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // When no punch exists at either time, a record is
                                                        // inserted with the same fields as the
                                                        // marked-old-punch case.
                                                        DataRow rowAdd = oDm_Time_CheckInOut2.AddNew();
                                                        rowAdd[this.HRM240.DataSetV2_Columns] = string.Empty;
                                                        rowAdd[this.HRM181.Caption_English] = this.HRM206.Caption_English;
                                                        rowAdd[this.HRM241.DataSetV2_Columns] = add_new;
                                                        rowAdd[this.HRM242.DataSetV2_Columns] = new DateTime(add_new.Year, add_new.Month, add_new.Day);
                                                        rowAdd[this.HRM233.DataSetV2_Columns] = status;
                                                        rowAdd[this.HRM175.Caption_English] = dr[this.HRM175.Caption_English];
                                                        rowAdd[this.HRM235.DataSetV2_Columns] = this.HRM182.Caption_English;
                                                        rowAdd[this.HRM243.DataSetV2_Columns] = DateTime.Now;
                                                        rowAdd[this.HRM237.DataSetV2_Columns] = value_text;
                                                        rowAdd.EndEdit();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // All deletions, changes and inserts made in the loops are sent in
                            // this single call. The timesheet recalculation below therefore sees
                            // them.
                            oDm_Time_CheckInOut2.UpdateData();

                            string s = string.Empty;
                            // The recalculation covers only dayStart and only the HRM175 values
                            // gathered from the selection. Which message is shown depends only on
                            // whether s comes back empty.
                            bool ss = ProcessTimeSheetRange(dayStart, dayStart, sListAdmin, false, ref s, false);
                            if (!s.Equals(string.Empty))
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize((int)Messages.EEOR) + s);
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize((int)Messages.Updated_Successfully));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors from loading, saving or recalculating are shown here. Deletes
                            // and inserts are not re-applied after such a failure.
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize((int)Messages.EEOR) + ex.Message + error);
                        }

                    }
                    #endregion
                    return;
                }

                #region Cập nhật cột
                // HRM222-suffixed columns other than HRM232 are edited without needing allow. This
                // is the exact complement of the guard's second test.
                if (columnName.EndsWith(this.HRM222.Caption_English) && !columnName.Equals(this.HRM232.DataSetV2_Columns))
                {
                    GridColumn col = grid.ViewGrid.Columns[columnName];
                    FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, col);
                    // The dialog's own DialogResult property is checked. Cancelling leaves every
                    // row untouched.
                    DialogResult DiaLogCl = frm.ShowDialog();
                    if (frm.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    try
                    {
                        // BeginUpdate and EndUpdate sit inside try/finally, so grid redrawing
                        // resumes even if a value assignment throws partway through the rows.
                        grid.ViewGrid.BeginUpdate();

                        for (int iRow = 0; iRow < listRowFocus.Count; iRow++)
                        {
                            DataRow dr = (DataRow)listRowFocus[iRow];
                            // Only the in-memory DataRows change here. Nothing is saved or
                            // recalculated in this branch.
                            dr[columnName] = frm.value;
                        }
                    }
                    finally
                    {
                        grid.ViewGrid.EndUpdate();
                    }
                }
                else if (columnName.Equals(this.HRM224.Caption_English))
                {
                    GridColumn col = grid.ViewGrid.Columns[columnName];
                    FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, col);
                    DialogResult DiaLogCl = frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        try
                        {
                            grid.ViewGrid.BeginUpdate();
                            bool result = true;
                            string listHrLinkId = string.Empty;
                            for (int iRow = 0; iRow < listRowFocus.Count; iRow++)
                            {
                                DataRow dr = (DataRow)listRowFocus[iRow];
                                // The HRM170 value is read before the write below, so it can be
                                // compared with the new value.
                                var oldVal = dr[this.HRM170.Caption_English];
                                var linkId = dr[this.HRM175.Caption_English].ToString();
                                dr[columnName] = frm.value;
                                // DataRow cells return DBNull rather than null. A blank HRM170
                                // therefore gives an empty string, which counts as changed unless
                                // the new value is also empty.
                                if (oldVal != null)
                                {
                                    if (!oldVal.ToString().Equals(frm.value.ToString()))
                                    {
                                        listHrLinkId += this.HRM225.Caption_English + linkId;
                                        string errMessage = string.Empty;
                                        // The shift plan is updated only for rows whose value
                                        // actually changed, one call per row, using that row's
                                        // HRM175 value and dayStart.
                                        bool updated = Hr_Time_Work_V3_1.UpdateHrShiftPlanEmployee(GARRERIAMain, linkId, frm.value.ToString(), dayStart, ref errMessage);
                                        if (!errMessage.Equals(string.Empty))
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(errMessage);
                                            result = false;
                                            // A failing row shows its own message and the loop
                                            // carries on. The grid values of all rows are still
                                            // updated.
                                            continue;
                                        }
                                    }
                                }
                            }
                            // The timesheet is recalculated only when no row failed and at least
                            // one row changed. A single failure skips the recalculation for every
                            // row.
                            if (result)
                            {
                                if (!listHrLinkId.Equals(string.Empty))
                                {
                                    string message = string.Empty;
                                    result = ProcessTimeSheetRange(dayStart, dayStart, listHrLinkId, false, ref message, false);
                                    if (!result)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(message);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            grid.ViewGrid.EndUpdate();
                        }
                    }
                }
                else if (allow)
                {
                    // This generic path is reached only when allow is true. It writes the dialog
                    // value into each selected row like the suffixed-column branch.
                    GridColumn col = grid.ViewGrid.Columns[columnName];
                    FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, col);
                    DialogResult DiaLogCl = frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        try
                        {
                            grid.ViewGrid.BeginUpdate();

                            for (int iRow = 0; iRow < listRowFocus.Count; iRow++)
                            {
                                DataRow dr = (DataRow)listRowFocus[iRow];
                                dr[columnName] = frm.value;
                            }
                        }
                        finally
                        {
                            grid.ViewGrid.EndUpdate();
                        }
                    }
                }
                else
                {
                    // The same message is shown as in the early guard, for a column that matches
                    // no branch while allow is false.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Update_Time_MessageBoxPara6", "Không được sửa giờ thủ công"));
                }

                #endregion
            }
            catch (Exception ex)
            {
                // This catches exceptions from the guards, the security check and the two non-time
                // column branches.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion
    }
}
