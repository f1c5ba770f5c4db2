/*
 * Generates check-in or check-out punches for employees on one shift and writes them to the
 * database. Each punch is a chosen clock time moved by a random number of minutes. The dialog
 * supplies the shift, the time column, the clock time, the minute range and the scope: whole
 * company, sections matched against searchText, or the grid's selected employees. Day-range mode
 * loads and saves a separate Hr_Time_Work_V3 once per day. Single-day mode works on the form's
 * mHr_Time_Work for highlightDate and recalculates timekeeping after a good save. A shared bResult
 * picks the closing message.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Forms;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using System.Drawing;
using GARRERIA.Base.Security;
using DevExpress.Utils;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness;
using GARRERIA.Base;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness;
using DataTable = System.Data.DataTable;
using Functions = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_EditList : FrmDataEditList
    {
        /// <summary>
        /// Nothing is written and no message is shown unless the dialog closes with OK. In both
        /// modes, a punch is generated only for a row that passes every test: not deleted, on shift
        /// sShift_No, the chosen time column equal to the target day, and not on leave at either
        /// end.
        /// </summary>
        void GenerateTimeRecords(object sender, EventArgs e)
        {
            // The permission check comes before the lock test and before any data is read or the
            // dialog is shown.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_EDITOUTTIME, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_EDITOUTTIME, DataAction.ExecuteAction, "");
            // The selected period is cast directly from the combo box and is only passed on to the
            // dialog below.
            ReportPeriod mReportPeriod = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
            // A locked timekeeping object ends the handler before the dialog opens. The same flag
            // is read again at the end to choose the failure message.
            if (mHr_Time_Work.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MIRORIAMessageCollection.Hr_Info_TimeKeeping_Is_Lock));
                return;
            }
            // Assigned only after the dialog returns OK, so cancelling never shows a wait dialog.
            // It is hidden once at the end, after either mode.
            DevExpress.Utils.WaitDialogForm wait;
            FrmEditDataComponent frmEdit = new FrmEditDataComponent(GARRERIAMain, DataObject.DataTable, mReportPeriod);
            if (frmEdit != null)
            {
                // All generation, saving and recalculation below depend on this result.
                if (frmEdit.ShowDialog() == DialogResult.OK)
                {
                    // Read once for the whole run. It decides which side of a shift that crosses
                    // midnight is moved by a day in the next-day step.
                    bool bIsPlusDateNextDay = System.Convert.ToBoolean(GARRERIAMain.SystemVars[MIRORIASystemVarCollection.HR_TIME_NEXT_DAY_USE_PLUS_DATE]);
                    // Feeds the elapsed-time caption in day-range mode and is set again just
                    // before that loop.
                    DateTime Start_Time = DateTime.Now;
                    // Starts true, so a day-range run in which no day produced rows to save still
                    // ends with the success message.
                    bool bResult = true;
                    // The shift number every candidate row must match, compared as text.
                    string sShift_No = frmEdit.SHIFT_NO;
                    // A column name, used both to read each row's time and to decide whether
                    // CHECK_IN or CHECK_OUT is the side that gets moved for a next-day shift.
                    string field_name_time = frmEdit.FieldName;
                    // Comma-wrapped employee IDs of the selected grid rows, used only in employee
                    // scope. For example, IDs E1 and E2 give ",E1,,E2,". It is declared outside
                    // the day loop, so in day-range mode each day appends to the same string.
                    string V_List_Get_Employee_ID = string.Empty;
                    // One Random serves the whole run, so every generated punch draws from one
                    // sequence.
                    Random rnd = new Random();
                    // The wait dialog uses the form's title as its heading. Its caption is
                    // replaced as work progresses.
                    wait = new DevExpress.Utils.WaitDialogForm(this.Text, this.GARRERIAMain.MsgManager.Localize(MIRORIAMessageCollection.FORM_ACTIONS), new Size(360, 80));
                    #region "MODE MANUAL"
                    // Day-range mode handles each day from Start_day to End_day separately and
                    // only saves. The recalculation region lies in the single-day branch and does
                    // not run here.
                    if (frmEdit.IsGetDataByMonth)
                    {
                        try
                        {
                            // Tính số ngày trong khoảng
                            TimeSpan tongSoNgay = frmEdit.End_day.Subtract(frmEdit.Start_day);
                            // Reset right before the loop, so the caption's elapsed time counts
                            // loop work only.
                            Start_Time = DateTime.Now;
                            // A separate timekeeping object, created once and reused for every
                            // day. The form's own mHr_Time_Work and its data are not changed in
                            // this mode.
                            Hr_Time_Work_V3 mActionHr_Time_Work = new Hr_Time_Work_V3(GARRERIAMain, true);
                            // The upper bound is inclusive: an End_day two days after Start_day
                            // gives Days = 2 and three passes (i = 0, 1, 2). Days drops any part
                            // of a day, and an End_day before Start_day gives a negative value, so
                            // the loop body never runs.
                            for (int i = 0; i <= tongSoNgay.Days; i++)
                            {
                                //Ngày hiện tại
                                DateTime ngayHienTai = frmEdit.Start_day.AddDays(i);
                                //Đang tính tiếp theođến ngày:
                                Application.DoEvents();
                                // Shown as unpadded hours, minutes and seconds: 65 seconds
                                // displays as 0:1:5. Whole days are not shown.
                                TimeSpan Total_Time = (System.DateTime.Now - Start_Time);
                                wait.SetCaption(string.Concat(new string[] {
                                                        GARRERIAMain.MsgManager.Localize(MIRORIAMessageCollection.Calculating_To_Date),
                                                         ": ",
                                                         ngayHienTai.ToShortDateString(),
                                                         ": ",
                                                         Total_Time.Hours.ToString(),
                                                         ":",
                                                         Total_Time.Minutes.ToString(),
                                                         ":",
                                                         Total_Time.Seconds.ToString(),
                                                         " (hh:mm:ss)"}));
                                // This loop runs on the UI thread. DoEvents before and after the
                                // caption update is where the wait dialog gets to repaint.
                                Application.DoEvents();
                                //Thời gian chỉ định
                                DateTime fixedDate = ngayHienTai;
                                // Only the hour and minute of ValueDateTime are used. Its date and
                                // seconds are ignored.
                                DateTime now = frmEdit.ValueDateTime;
                                // The base punch time is this day's date with the chosen hour and
                                // minute and zero seconds. A chosen time of 07:45 gives this day
                                // at 07:45:00. A random offset is added per employee.
                                DateTime combinedDateTime = new DateTime(fixedDate.Year, fixedDate.Month, fixedDate.Day,
                                                             now.Hour, now.Minute, 0);
                                
                                // Both bounds are set to the current day before every LoadData
                                // call. error is cleared so text from the previous day does not
                                // carry over.
                                mActionHr_Time_Work.Day_Start = ngayHienTai;
                                mActionHr_Time_Work.Day_End = ngayHienTai;
                                mActionHr_Time_Work.error = "";
                                // Is_diff_row is true only for the duration of LoadData and is set
                                // back immediately after.
                                mActionHr_Time_Work.Is_diff_row = true;
                                mActionHr_Time_Work.LoadData();
                                mActionHr_Time_Work.Is_diff_row = false;

                                // DataTable.Clear removes rows outright rather than marking them
                                // Deleted. Rows present in this table after loading therefore
                                // produce no insert, update or delete in the save step. Only rows
                                // added after this point reach the database.
                                if (mActionHr_Time_Work.DataSet.Tables[TableName.HRM_TIME_EMPLOYEE_CURRENT_DATATABLE] != null)
                                {
                                    mActionHr_Time_Work.DataSet.Tables[TableName.HRM_TIME_EMPLOYEE_CURRENT_DATATABLE].Clear();
                                }
                                #region "ALL COMPANY"
                                // The scope flags are tested in order (company, section,
                                // employee), and only the first one that is true is used. If none
                                // is true, no punches are generated, but the save step still runs.
                                if (frmEdit.GetAllCompany)
                                {
                                    // Every loaded row for the day is a candidate in company
                                    // scope. The only filters are shift, exact date match and the
                                    // two leave tests.
                                    foreach (DataRow row in mActionHr_Time_Work.DataTable.Rows)
                                    {
                                        // Fields of a Deleted row cannot be read without throwing
                                        // DeletedRowInaccessibleException, so such rows are
                                        // skipped before any field access.
                                        if (row.RowState != DataRowState.Deleted)
                                        {
                                            if (row[FieldName.SHIFT_NO].ToString() == sShift_No)
                                            {
                                                // Convert.ToDateTime throws on DBNull, and that
                                                // exception reaches the outer catch, which ends the
                                                // whole range. CompareTo(fixedDate) == 0 needs equal
                                                // ticks, so a stored value whose time part differs
                                                // from fixedDate's does not match.
                                                DateTime dtWork = Convert.ToDateTime(row[field_name_time]);
                                                if (dtWork.CompareTo(fixedDate) == 0)
                                                {
                                                    
                                                    // Both leave columns are tested. An employee whose
                                                    // check-in or check-out is marked as leave gets no
                                                    // generated punch.
                                                    if (!mActionHr_Time_Work.LEAVE_IS_LEAVE(row[FieldName.Check_In_Leave_Type].ToString()))
                                                    {
                                                        if (!mActionHr_Time_Work.LEAVE_IS_LEAVE(row[FieldName.Check_Out_Leave_Type].ToString()))
                                                        {
                                                            // The upper bound of Random.Next is exclusive. With
                                                            // mMinute_sub 5 and mMinute_add 10 the offset is one
                                                            // of -5 through 9, and with both at 0 it is always
                                                            // 0. If -mMinute_sub exceeds mMinute_add,
                                                            // Random.Next throws ArgumentOutOfRangeException.
                                                            int number = rnd.Next(-frmEdit.mMinute_sub, frmEdit.mMinute_add);
                                                            // A base of 07:45 with an offset of -3 gives 07:42.
                                                            // A large offset can carry the time into the
                                                            // neighbouring day.
                                                            DateTime newValueTime = combinedDateTime.AddMinutes(number);
                                                            // For a shift flagged as next-day, one side of the
                                                            // pair belongs to another date. With the plus-date
                                                            // setting on, CHECK_OUT moves forward a day. With it
                                                            // off, CHECK_IN moves back a day. For a 22:00–06:00
                                                            // shift on day D with the setting on, a CHECK_OUT of
                                                            // 06:02 becomes D+1 06:02.
                                                            if (Hr_Shift_V2.GetShift_IsNextDay(mActionHr_Time_Work.DataSet.Tables[TableName.HRM_TIME_SHIFT_DATATABLE], sShift_No))
                                                            {
                                                                if (bIsPlusDateNextDay)
                                                                {
                                                                    if (field_name_time == FieldName.CHECK_OUT)
                                                                    {
                                                                        newValueTime = newValueTime.AddDays(1);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (field_name_time == FieldName.CHECK_IN)
                                                                    {
                                                                        newValueTime = newValueTime.AddDays(-1);
                                                                    }
                                                                }
                                                            }
                                                            // Called once per qualifying row, so an employee
                                                            // with two matching rows for this shift and day gets
                                                            // two punches. Convert.ToInt32 on a DBNull STAFF_ID
                                                            // throws into the outer catch.
                                                            mActionHr_Time_Work.AddNewRow_Dm_Time_CheckInOut(Convert.ToInt32(row[FieldName.STAFF_ID]), row[FieldName.Employee_id].ToString(), newValueTime);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                                #region "ALL DEPARTMENT"
                                else if (frmEdit.GetOrganization)
                                {
                                    // Section scope uses the company chain plus one extra test:
                                    // the row's SECTION_ID is checked with Functions.InList
                                    // against searchText, a field of this form.
                                    foreach (DataRow row in mActionHr_Time_Work.DataTable.Rows)
                                    {
                                        if (row.RowState != DataRowState.Deleted)
                                        {
                                            // ToString turns a DBNull SECTION_ID into an empty
                                            // string rather than throwing.
                                            string section_id = row[FieldName.SECTION_ID].ToString();
                                            if (Functions.InList(searchText, section_id))
                                            {
                                                if (row[FieldName.SHIFT_NO].ToString() == sShift_No)
                                                {
                                                    // The same exact-match rule applies: only rows whose
                                                    // chosen time column equals fixedDate tick for tick
                                                    // go on.
                                                    DateTime dtWork = Convert.ToDateTime(row[field_name_time]);
                                                    if (dtWork.CompareTo(fixedDate) == 0)
                                                    {
                                                        if (!mActionHr_Time_Work.LEAVE_IS_LEAVE(row[FieldName.Check_In_Leave_Type].ToString()))
                                                        {
                                                            if (!mActionHr_Time_Work.LEAVE_IS_LEAVE(row[FieldName.Check_Out_Leave_Type].ToString()))
                                                            {
                                                                // Uses the same offset range and shared Random as
                                                                // company scope, so each employee gets an
                                                                // independent draw.
                                                                int number = rnd.Next(-frmEdit.mMinute_sub, frmEdit.mMinute_add);
                                                                DateTime newValueTime = combinedDateTime.AddMinutes(number);
                                                                // Applies the same next-day rule as company scope,
                                                                // driven by bIsPlusDateNextDay and which column was
                                                                // chosen.
                                                                if (Hr_Shift_V2.GetShift_IsNextDay(mActionHr_Time_Work.DataSet.Tables[TableName.HRM_TIME_SHIFT_DATATABLE], sShift_No))
                                                                {
                                                                    if (bIsPlusDateNextDay)
                                                                    {
                                                                        if (field_name_time == FieldName.CHECK_OUT)
                                                                        {
                                                                            newValueTime = newValueTime.AddDays(1);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (field_name_time == FieldName.CHECK_IN)
                                                                        {
                                                                            newValueTime = newValueTime.AddDays(-1);
                                                                        }
                                                                    }
                                                                }
                                                                
                                                                // Adds one punch per qualifying row, as in company
                                                                // scope.
                                                                mActionHr_Time_Work.AddNewRow_Dm_Time_CheckInOut(Convert.ToInt32(row[FieldName.STAFF_ID]), row[FieldName.Employee_id].ToString(), newValueTime);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                                #region "EMPLOYEE"
                                else if (frmEdit.GetEmployee)
                                {
                                    // IDs are collected only when the grid has a focused row with
                                    // a non-negative handle. Otherwise the ID string stays as it
                                    // was.
                                    if (grid.ViewGrid.FocusedRowHandle >= 0)
                                    {
                                        // GetSelectedRows returns row handles, which can include
                                        // negative handles for group rows.
                                        int[] intRows = grid.ViewGrid.GetSelectedRows();
                                        if (intRows.Length > 0)
                                        {
                                            // Loops SelectedRowsCount times over intRows and skips
                                            // negative handles, so group rows add no ID.
                                            for (int i2 = 0; i2 < grid.ViewGrid.SelectedRowsCount; i2++)
                                            {
                                                if (intRows[i2] >= 0)
                                                {
                                                    // Each ID is wrapped in its own commas, so "E1" adds
                                                    // ",E1,". A null cell adds ",,".
                                                    V_List_Get_Employee_ID = V_List_Get_Employee_ID + "," + grid.ViewGrid.GetRowCellValue(intRows[i2], FieldName.Employee_id)?.ToString() + ",";
                                                }
                                            }
                                        }
                                    }
                                    // The grid supplies only the IDs. Punches are made from the
                                    // freshly loaded day's rows whose Employee_id is found in the
                                    // list, with the same shift, date and leave tests.
                                    foreach (DataRow row in mActionHr_Time_Work.DataTable.Rows)
                                    {
                                        if (row.RowState != DataRowState.Deleted)
                                        {
                                            if (Functions.InList(row[FieldName.Employee_id].ToString(), V_List_Get_Employee_ID))
                                            {
                                                if (row[FieldName.SHIFT_NO].ToString() == sShift_No)
                                                {
                                                    // Throws on DBNull like the other scopes, and the
                                                    // outer catch ends the range.
                                                    DateTime dtWork = Convert.ToDateTime(row[field_name_time]);
                                                    if (dtWork.CompareTo(fixedDate) == 0)
                                                    {
                                                        if (!mActionHr_Time_Work.LEAVE_IS_LEAVE(row[FieldName.Check_In_Leave_Type].ToString()))
                                                        {
                                                            if (!mActionHr_Time_Work.LEAVE_IS_LEAVE(row[FieldName.Check_Out_Leave_Type].ToString()))
                                                            {
                                                                // Uses the same offset range and shared Random as
                                                                // the other scopes.
                                                                int number = rnd.Next(-frmEdit.mMinute_sub, frmEdit.mMinute_add);
                                                                DateTime newValueTime = combinedDateTime.AddMinutes(number);
                                                                if (Hr_Shift_V2.GetShift_IsNextDay(mActionHr_Time_Work.DataSet.Tables[TableName.HRM_TIME_SHIFT_DATATABLE], sShift_No))
                                                                {
                                                                    if (bIsPlusDateNextDay)
                                                                    {
                                                                        if (field_name_time == FieldName.CHECK_OUT)
                                                                        {
                                                                            newValueTime = newValueTime.AddDays(1);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (field_name_time == FieldName.CHECK_IN)
                                                                        {
                                                                            newValueTime = newValueTime.AddDays(-1);
                                                                        }
                                                                    }
                                                                }
                                                                
                                                                // Adds one punch per matching row for this day.
                                                                mActionHr_Time_Work.AddNewRow_Dm_Time_CheckInOut(Convert.ToInt32(row[FieldName.STAFF_ID]), row[FieldName.Employee_id].ToString(), newValueTime);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                                #endregion
                                #region "SAVE"
                                // One transaction per day. A failure shows its error and sets
                                // bResult false, and the loop then moves on to the next day, whose
                                // save can set bResult back to true.
                                DbTransaction dbTransaction = null;
                                try
                                {
                                    DataTable dtb_time = mActionHr_Time_Work.DataSet.Tables[TableName.HRM_TIME_EMPLOYEE_CURRENT_DATATABLE];
                                    if (dtb_time != null)
                                    {
                                        // Nothing is written when no punches were generated, and
                                        // bResult keeps its earlier value in this mode.
                                        if (dtb_time.Rows.Count > 0)
                                        {
                                            // The connection is created, opened and disposed
                                            // within this block, once per day that has rows.
                                            using (DbConnection cnn = GARRERIAMain.DbMain.CreateConnection())
                                            {
                                                cnn.Open();
                                                dbTransaction = cnn.BeginTransaction();
                                                // Insert, update and delete commands are built from
                                                // the table's own columns, with OBJECT_ID as the key
                                                // for update and delete, and all run inside
                                                // dbTransaction.
                                                GARRERIAMain.DbMain.UpdateTable(dtb_time, GARRERIAMain.DbMain.CreateInsertCommand(dtb_time.TableName, dtb_time, string.Empty), GARRERIAMain.DbMain.CreateUpdateCommand(dtb_time.TableName, dtb_time, FieldName.OBJECT_ID, string.Empty), GARRERIAMain.DbMain.CreateDeleteCommand(dtb_time.TableName, dtb_time, FieldName.OBJECT_ID), dbTransaction);
                                                // Committing before AcceptChanges keeps the rows
                                                // marked as added until the database holds them. If
                                                // the commit throws, the rows stay pending.
                                                dbTransaction.Commit();
                                                // Marks the saved rows Unchanged, so a later update
                                                // on the same table will not insert them again.
                                                dtb_time.AcceptChanges();
                                                bResult = true;
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex1)
                                {
                                    bResult = false;
                                    // Shows the full exception text. The day loop then continues
                                    // with the next day.
                                    GARRERIAMessageBox.ShowErrorMessage(ex1.ToString());
                                }
                                #endregion
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception outside the save step, such as a failed conversion in
                            // the filters, ends the range here. Days committed earlier stay in the
                            // database.
                            this.Cursor = Cursors.Default;
                            bResult = false;
                        }
                    }
                    #endregion
                    #region "MODE ONE DAY"
                    else
                    {
                        // Single-day mode works on the form's mHr_Time_Work and its loaded data,
                        // with no reload.
                        try
                        {
                            // The wait cursor is reset in the catch below and again after both
                            // modes finish.
                            this.Cursor = Cursors.WaitCursor;
                            // highlightDate, a field of this form, is the only day handled, and
                            // rows must match it exactly in the chosen time column.
                            DateTime fixedDate = highlightDate;
                            DateTime now = frmEdit.ValueDateTime;
                            // The caption shows only the date, with no elapsed time, since there
                            // is a single day.
                            wait.SetCaption(GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIAMessageCollection.Calculating_To_Date, MIRORIAMessageCollection.Com_To_Date) + ": " + fixedDate.ToShortDateString());
                            Application.DoEvents();
                            // Built the same way as in day-range mode: highlightDate's date with
                            // the chosen hour and minute. A chosen 17:30 gives that day at
                            // 17:30:00.
                            DateTime combinedDateTime = new DateTime(fixedDate.Year, fixedDate.Month, fixedDate.Day,
                                                                            now.Hour, now.Minute, 0);
                            // Cleared for the same reason as in day-range mode. Leftover rows are
                            // removed without being marked Deleted, so the save writes only what
                            // is generated below.
                            if (mHr_Time_Work.DataSet.Tables[TableName.HRM_TIME_EMPLOYEE_CURRENT_DATATABLE] != null)
                            {
                                mHr_Time_Work.DataSet.Tables[TableName.HRM_TIME_EMPLOYEE_CURRENT_DATATABLE].Clear();
                            }
                            Application.DoEvents();
                            // Company scope considers every row already in the form's DataTable.
                            if (frmEdit.GetAllCompany)
                            {
                                #region "ALL COMPANY"
                                // Same filter chain as day-range company scope, read from the
                                // on-screen data instead of a per-day load.
                                foreach (DataRow row in mHr_Time_Work.DataTable.Rows)
                                {
                                    if (row.RowState != DataRowState.Deleted)
                                    {
                                        if (row[FieldName.SHIFT_NO].ToString() == sShift_No)
                                        {
                                            DateTime dtWork = Convert.ToDateTime(row[field_name_time]);
                                            if (dtWork.CompareTo(fixedDate) == 0)
                                            {
                                                if (!mHr_Time_Work.LEAVE_IS_LEAVE(row[FieldName.Check_In_Leave_Type].ToString()))
                                                {
                                                    if (!mHr_Time_Work.LEAVE_IS_LEAVE(row[FieldName.Check_Out_Leave_Type].ToString()))
                                                    {
                                                        // Uses the same offset range as day-range mode:
                                                        // mMinute_sub 2 and mMinute_add 3 give -2 through 2.
                                                        int number = rnd.Next(-frmEdit.mMinute_sub, frmEdit.mMinute_add);
                                                        DateTime newValueTime = combinedDateTime.AddMinutes(number);
                                                        // Uses the same next-day rule, reading shift flags
                                                        // from the form's own shift table.
                                                        if (Hr_Shift_V2.GetShift_IsNextDay(mHr_Time_Work.DataSet.Tables[TableName.HRM_TIME_SHIFT_DATATABLE], sShift_No))
                                                        {
                                                            if (bIsPlusDateNextDay)
                                                            {
                                                                if (field_name_time == FieldName.CHECK_OUT)
                                                                {
                                                                    newValueTime = newValueTime.AddDays(1);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (field_name_time == FieldName.CHECK_IN)
                                                                {
                                                                    newValueTime = newValueTime.AddDays(-1);
                                                                }
                                                            }
                                                        }
                                                        
                                                        mHr_Time_Work.AddNewRow_Dm_Time_CheckInOut(Convert.ToInt32(row[FieldName.STAFF_ID]), row[FieldName.Employee_id].ToString(), newValueTime);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                            else if (frmEdit.GetOrganization)
                            {
                                #region "ALL DEPARTMENT"
                                // Section scope repeats the searchText test on the on-screen rows.
                                foreach (DataRow row in mHr_Time_Work.DataTable.Rows)
                                {
                                    if (row.RowState != DataRowState.Deleted)
                                    {
                                        string section_id = row[FieldName.SECTION_ID].ToString();
                                        if (Functions.InList(searchText, section_id))
                                        {
                                            if (row[FieldName.SHIFT_NO].ToString() == sShift_No)
                                            {
                                                DateTime dtWork = Convert.ToDateTime(row[field_name_time]);
                                                if (dtWork.CompareTo(fixedDate) == 0)
                                                {
                                                    if (!mHr_Time_Work.LEAVE_IS_LEAVE(row[FieldName.Check_In_Leave_Type].ToString()))
                                                    {
                                                        if (!mHr_Time_Work.LEAVE_IS_LEAVE(row[FieldName.Check_Out_Leave_Type].ToString()))
                                                        {
                                                            // Each qualifying row draws its own offset.
                                                            int number = rnd.Next(-frmEdit.mMinute_sub, frmEdit.mMinute_add);
                                                            DateTime newValueTime = combinedDateTime.AddMinutes(number);
                                                            if (Hr_Shift_V2.GetShift_IsNextDay(mHr_Time_Work.DataSet.Tables[TableName.HRM_TIME_SHIFT_DATATABLE], sShift_No))
                                                            {
                                                                if (bIsPlusDateNextDay)
                                                                {
                                                                    if (field_name_time == FieldName.CHECK_OUT)
                                                                    {
                                                                        newValueTime = newValueTime.AddDays(1);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (field_name_time == FieldName.CHECK_IN)
                                                                    {
                                                                        newValueTime = newValueTime.AddDays(-1);
                                                                    }
                                                                }
                                                            }
                                                            
                                                            // Adds one punch per qualifying row.
                                                            mHr_Time_Work.AddNewRow_Dm_Time_CheckInOut(Convert.ToInt32(row[FieldName.STAFF_ID]), row[FieldName.Employee_id].ToString(), newValueTime);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                            else if (frmEdit.GetEmployee)
                            {
                                #region "EMPLOYEE"
                                //Lấy danh sách các nhân viên được chọn
                                if (grid.ViewGrid.FocusedRowHandle >= 0)
                                {
                                    // The ID string starts empty here, since day-range mode did
                                    // not run.
                                    int[] intRows = grid.ViewGrid.GetSelectedRows();
                                    if (intRows.Length > 0)
                                    {
                                        // Negative handles are skipped as in day-range mode.
                                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                        {
                                            if (intRows[i] >= 0)
                                            {
                                                // Each ID is wrapped in commas, as in day-range
                                                // mode.
                                                V_List_Get_Employee_ID = V_List_Get_Employee_ID + "," + grid.ViewGrid.GetRowCellValue(intRows[i], FieldName.Employee_id)?.ToString() + ",";
                                            }
                                        }
                                    }
                                }
                                // Only rows whose Employee_id is in the collected list are
                                // candidates.
                                foreach (DataRow row in mHr_Time_Work.DataTable.Rows)
                                {
                                    if (row.RowState != DataRowState.Deleted)
                                    {
                                        if (Functions.InList(row[FieldName.Employee_id].ToString(), V_List_Get_Employee_ID))
                                        {
                                            if (row[FieldName.SHIFT_NO].ToString() == sShift_No)
                                            {
                                                DateTime dtWork = Convert.ToDateTime(row[field_name_time]);
                                                if (dtWork.CompareTo(fixedDate) == 0)
                                                {
                                                    if (!mHr_Time_Work.LEAVE_IS_LEAVE(row[FieldName.Check_In_Leave_Type].ToString()))
                                                    {
                                                        if (!mHr_Time_Work.LEAVE_IS_LEAVE(row[FieldName.Check_Out_Leave_Type].ToString()))
                                                        {
                                                            // Each selected employee gets an independent offset.
                                                            int number = rnd.Next(-frmEdit.mMinute_sub, frmEdit.mMinute_add);
                                                            DateTime newValueTime = combinedDateTime.AddMinutes(number);
                                                            if (Hr_Shift_V2.GetShift_IsNextDay(mHr_Time_Work.DataSet.Tables[TableName.HRM_TIME_SHIFT_DATATABLE], sShift_No))
                                                            {
                                                                if (bIsPlusDateNextDay)
                                                                {
                                                                    if (field_name_time == FieldName.CHECK_OUT)
                                                                    {
                                                                        newValueTime = newValueTime.AddDays(1);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (field_name_time == FieldName.CHECK_IN)
                                                                    {
                                                                        newValueTime = newValueTime.AddDays(-1);
                                                                    }
                                                                }
                                                            }
                                                            
                                                            // Adds one punch per qualifying row.
                                                            mHr_Time_Work.AddNewRow_Dm_Time_CheckInOut(Convert.ToInt32(row[FieldName.STAFF_ID]), row[FieldName.Employee_id].ToString(), newValueTime);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                            #region "SAVE"
                            // The save step is the same as in day-range mode, except that an empty
                            // or missing table counts as failure.
                            try
                            {
                                DbTransaction dbTransaction = null;
                                DataTable dtb_time = mHr_Time_Work.DataSet.Tables[TableName.HRM_TIME_EMPLOYEE_CURRENT_DATATABLE];
                                if (dtb_time != null)
                                {
                                    if (dtb_time.Rows.Count > 0)
                                    {
                                        // A single connection and transaction hold every punch for
                                        // this day.
                                        using (DbConnection cnn = GARRERIAMain.DbMain.CreateConnection())
                                        {
                                            cnn.Open();
                                            dbTransaction = cnn.BeginTransaction();
                                            // Update and delete are keyed by OBJECT_ID. Newly
                                            // added rows go through the insert command.
                                            GARRERIAMain.DbMain.UpdateTable(dtb_time, GARRERIAMain.DbMain.CreateInsertCommand(dtb_time.TableName, dtb_time, string.Empty), GARRERIAMain.DbMain.CreateUpdateCommand(dtb_time.TableName, dtb_time, FieldName.OBJECT_ID, string.Empty), GARRERIAMain.DbMain.CreateDeleteCommand(dtb_time.TableName, dtb_time, FieldName.OBJECT_ID), dbTransaction);
                                            dbTransaction.Commit();
                                            // Runs only after a successful commit, so a failed
                                            // commit leaves the rows pending.
                                            dtb_time.AcceptChanges();
                                            bResult = true;
                                        }
                                    }
                                    else
                                    {
                                        // No generated rows means no recalculation and, unless the
                                        // lock flag is set, the error message.
                                        bResult = false;
                                    }
                                }
                                else
                                {
                                    bResult = false;
                                }
                            }
                            catch (Exception ex1)
                            {
                                bResult = false;
                                // Shows the full exception text, and bResult false skips
                                // recalculation.
                                GARRERIAMessageBox.ShowErrorMessage(ex1.ToString());
                            }
                        }
                        catch
                        {
                            // Catches every exception from generation in this mode, with no
                            // message shown.
                            this.Cursor = Cursors.Default;
                            bResult = false;
                        }
                        #endregion
                        #region "CAL TIMEKEEPING"
                        // Recalculation runs only after a successful save and only in single-day
                        // mode. Each call below overwrites bResult, so the last call decides the
                        // final message.
                        if (bResult)
                        {
                            if (frmEdit.GetAllCompany)
                            {
                                string error = string.Empty;
                                // A single call with a null row instead of per-row calls. Any
                                // error text returned is shown, while bResult takes the return
                                // value.
                                bResult = mHr_Time_Work.GetAllDataLogTimeAndCalculate(true, null, ref error);
                                if (error != string.Empty)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(error);
                                }
                            }
                            else if (frmEdit.GetOrganization)
                            {
                                try
                                {
                                    // One call per on-screen row whose section passes the
                                    // searchText test, so an employee with several such rows is
                                    // processed several times.
                                    foreach (DataRow row in mHr_Time_Work.DataTable.Rows)
                                    {
                                        if (row.RowState != DataRowState.Deleted)
                                        {
                                            string section_id = row[FieldName.SECTION_ID].ToString();
                                            if (Functions.InList(searchText, section_id))
                                            {
                                                string error = string.Empty;
                                                // Each call gets a fresh error string, so messages
                                                // from different rows are shown separately.
                                                bResult = mHr_Time_Work.GetAllDataLogTimeAndCalculate(true, row, ref error);
                                                if (error != string.Empty)
                                                {
                                                    GARRERIAMessageBox.ShowErrorMessage(error);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    bResult = false;
                                    // Hides the wait dialog at once on an exception. It is hidden
                                    // again at the end.
                                    wait.Hide();
                                }
                            }
                            else if (frmEdit.GetEmployee)
                            {
                                try
                                {
                                    // Employee scope recalculates from the grid's selected rows
                                    // directly, not from the ID string.
                                    if (grid.ViewGrid.FocusedRowHandle >= 0)
                                    {
                                        int[] intRows = grid.ViewGrid.GetSelectedRows();
                                        if (intRows.Length > 0)
                                        {
                                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                            {
                                                if (intRows[i] >= 0)
                                                {
                                                    // GetDataRow gives the DataRow behind the grid row
                                                    // handle, and that row is passed to the calculation.
                                                    DataRow drv = grid.ViewGrid.GetDataRow(intRows[i]);
                                                    string error = string.Empty;
                                                    // bResult keeps only the last selected row's result.
                                                    bResult = mHr_Time_Work.GetAllDataLogTimeAndCalculate(true, drv, ref error);
                                                    if (error != string.Empty)
                                                    {
                                                        GARRERIAMessageBox.ShowErrorMessage(error);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    bResult = false;
                                    // Hides the wait dialog on an exception, as in section scope.
                                    wait.Hide();
                                }
                            }
                        }
                    }
                    #endregion
                    #endregion
                    
                    // Reached after either mode, whether it succeeded or failed. wait is always
                    // assigned here because it was created right after OK.
                    wait.Hide();
                    this.Cursor = Cursors.Default;
                    // In day-range mode, success means the last save attempt did not fail. In
                    // single-day mode, it means the last recalculation call returned true.
                    if (bResult)
                    {

                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIAMessageCollection.TimeKeeping_Caculate_CheckInOut, MIRORIAMessageCollection.Com_Success));
                        return;
                    }
                    // On failure, a lock flag on mHr_Time_Work selects the lock message instead of
                    // the generic error. This holds even in day-range mode, which never used that
                    // object.
                    if (mHr_Time_Work.Is_lock)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MIRORIAMessageCollection.Hr_Info_TimeKeeping_Is_Lock));
                        return;
                    }
                    // The generic failure message, shown when neither success nor a lock applies.
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIAMessageCollection.TimeKeeping_Caculate_CheckInOut, MIRORIAMessageCollection.Com_Error));
                }
            }
        }
    }
}
