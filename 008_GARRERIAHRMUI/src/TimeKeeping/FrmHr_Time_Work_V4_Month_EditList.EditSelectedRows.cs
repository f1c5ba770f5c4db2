/*
 * Applies one bulk edit to the rows selected in the monthly time-work grid, and the path it takes
 * depends on the target column name and the other flag. The selected rows are first filtered by
 * their lk_upd lock flag into lstUpdate, and their codes and distinct dates are collected for
 * recalculation. Check-in columns go through a time dialog that adds, moves or removes punches in
 * a Dm_Time_CheckInOut table, then saves it and calls RecalculateWorkTime. time_05_in updates
 * shift plans row by row, lk_upd sets or clears the lock through a stored-procedure wrapper, and
 * other columns are set and saved with SaveRow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMReport.Base_Reports.Common;
using GARRERIA.HRMReport.NPL.HSNS;
using GARRERIA.ShareUI.HRM;
using Microsoft.Office.Interop.Excel;
using Application = System.Windows.Forms.Application;
using DataColumn = System.Data.DataColumn;
using DataRow = System.Data.DataRow;
using Excel = Microsoft.Office.Interop.Excel;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList :FrmDataEditList
    {
        /// <summary>
        /// colName chooses the branch, and other lets any remaining column be edited through the
        /// generic value dialog. Nothing is returned: results and failures are shown to the user in
        /// message boxes, and the outer catch turns any exception into an error box.
        /// </summary>
        private void EditSelectedRows(string colName, bool other)
        {
            try
            {
                // time_01_in to time_04_in and lk_upd always pass this guard. time_05_in also
                // passes. Any other column passes only when other is true; otherwise the method
                // shows the localized edit message and stops before touching the grid.
                if (colName != "time_01_in" && colName != "time_02_in"
                    && colName != "time_03_in" && colName != "time_04_in" && colName != "lk_upd")
                {
                    if (colName != "time_05_in" && other == false)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(
                            GARRERIAMain.ResourceManager.GetLocalizedText("Hr.commontbl.MsgEdit",
                                "Sửa cột này lên timecheckin/out"));
                        return;
                    }
                }
                // Fetches the row handles once, so the same array drives both the empty check and
                // the loop below.
                int[] rows = grid.ViewGrid.GetSelectedRows();
                if (rows.Length == 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(FarUIConst.MsgNoRowChecked);
                    return;
                }

                // lstUpdate holds the DataRows that will actually be edited. Every later branch
                // iterates this list rather than the raw selection.
                ArrayList lstUpdate = new ArrayList();

                // Keyed by the yyyyMMdd string, so each calendar day is stored once. Because the
                // key has a fixed width, the SortedList order is also chronological.
                SortedList lstDate = new SortedList();

                // Collects gr_code values with a leading comma, for example ",A01,A02", and passes
                // that string to RecalculateWorkTime after check-in edits.
                string grCodeSystem = "";
                string noEditSys = string.Empty;
                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                {
                    // DevExpress gives group rows negative handles, so only real data rows are
                    // read here.
                    if (rows[i] >= 0)
                    {
                        DateTime dtcheck = Convert.ToDateTime(grid.ViewGrid.GetRowCellValue(rows[i],"date"));
                        string TimeCheck = dtcheck.ToString("yyyyMMdd");

                        // A row is editable when its lk_upd flag is false. Locked rows are let
                        // through only when the lock column itself is being edited, so that they
                        // can be unlocked. Otherwise their gr_code is collected for the warning
                        // below.
                        if (!Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(rows[i],"lk_upd")) || colName == "lk_upd")
                        {
                            lstUpdate.Add(grid.ViewGrid.GetDataRow(rows[i]));
                            grCodeSystem += "," + grid.ViewGrid.GetRowCellValue(rows[i], "gr_code").ToString();
                            if (!lstDate.ContainsKey(TimeCheck))
                                lstDate.Add(TimeCheck, dtcheck);
                        }
                        else
                        {
                            noEditSys += "," + grid.ViewGrid.GetRowCellValue(rows[i], "gr_code").ToString();
                        }
                    }
                }
                // When some selected rows are locked, the user sees their codes and may cancel.
                // Answering Yes continues with only the unlocked rows already in lstUpdate.
                if (noEditSys != string.Empty)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage("Cảnh báo" + noEditSys) == DialogResult.No)
                        return;
                }

                // Punch editing applies to the four check-in columns. It also applies to time_in
                // and time_out when the customer value cast to int equals 26.
                if (colName == "time_01_in" || colName == "time_02_in"
                    || colName == "time_03_in" || colName == "time_04_in"
                    || ((int)GARRERIAMain.Customer == 26 && (colName == "time_in" || colName == "time_out")))
                {
                    // The security check runs before the dialog opens, so the user is checked
                    // before any punch data is loaded or changed.
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT,
                        MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT,
                        DataAction.ExecuteAction, DataAction.EditAction);

                    FrmAdd_Value_TimeCheck frmAdd = new FrmAdd_Value_TimeCheck(GARRERIAMain);
                    if (frmAdd.ShowDialog(this) == DialogResult.OK)
                    {
                        string err = string.Empty;
                        try
                        {
                            DateTime dtr = Convert.ToDateTime(frmAdd.value_time);
                            string reason = frmAdd.value_text;

                            int addMinute = frmAdd.num_add;
                            int subMinute = frmAdd.num_sub;

                            // Builds one filter string from the labels and dd/MM/yyyy values, in
                            // the form "FromDate:" + (endDate - 60 days) + "EndDate:" + (startDate
                            // + 60 days) + "No:1". Dm_Time_CheckInOut loads its punch table with
                            // this string.
                            string[] parameters = new string[]
                            {
                                "FromDate:",
                                endDate.AddDays(-60).ToString("dd/MM/yyyy"),
                                "EndDate:",
                                startDate.AddDays(60).ToString("dd/MM/yyyy"),
                                "No:1"
                            };
                            string sqlTmp = string.Concat(parameters);
                            Dm_Time_CheckInOut objTimeKeeping = new Dm_Time_CheckInOut(GARRERIAMain, sqlTmp);

                            // drUpd is the stored punch matching the grid cell's current time, and
                            // drFind is a stored punch already at the new time. Both are looked up
                            // with Rows.Find on a key of gr_code_system plus date-time, so the
                            // loaded table must have that two-part primary key.
                            DataRow drUpd = null;
                            DataRow drFind = null;
                            int gr_code_system = 0;
                            // Delete mode: for each row, the punch at the cell's current time is
                            // removed. If it is flagged "U", it is kept and marked instead.
                            if (frmAdd.isDeleteTime == true)
                            {
                                foreach (DataRow dr in lstUpdate)
                                {
                                    gr_code_system = System.Convert.ToInt32(dr["gr_code_system"]);
                                    // Rows whose cell time equals endDate are skipped without a
                                    // lookup.
                                    if (endDate.CompareTo(Convert.ToDateTime(dr[colName])) == 0)
                                    {
                                        continue;
                                    }

                                    drUpd = objTimeKeeping.DataTable.Rows.Find(new object[] { gr_code_system, Convert.ToDateTime(dr[colName]) });
                                    if (drUpd != null)
                                    {
                                        // A "U" row is not deleted. It gets type_update 1 and the
                                        // reason, so the change is recorded on the row when
                                        // UpdateData runs.
                                        if (drUpd["flag_buld"].ToString() == "U")
                                        {
                                            drUpd["type_update"] = 1;
                                            drUpd["reason"] = reason;
                                        }
                                        else
                                        {
                                            drUpd.Delete();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // One Random instance serves the whole loop, so each row draws its
                                // own minute offset from the same sequence.
                                Random rd = new Random();
                                foreach (DataRow dr in lstUpdate)
                                {
                                    // Rows with an empty val are left untouched in add/move mode.
                                    if (dr["val"] != null && dr["val"].ToString().Length > 0)
                                    {
                                        gr_code_system = System.Convert.ToInt32(dr["gr_code_system"]);
                                        DateTime dtOld = System.Convert.ToDateTime(dr["date"]);
                                        if (frmAdd.isTomorrow)
                                        {
                                            dtOld = dtOld.AddDays(1);
                                        }
                                        // Keeps the row's own day, or the next day when isTomorrow
                                        // is set, and takes the hour and minute from the dialog
                                        // with seconds zeroed. Only dtr's time part is reused, so
                                        // the date set for one row does not carry over to the
                                        // next.
                                        dtr = new DateTime(dtOld.Year, dtOld.Month, dtOld.Day, dtr.Hour, dtr.Minute, 0);
                                        // Random.Next excludes its upper bound. With num_sub 5 and
                                        // num_add 5 the offset is -5 to 4, so an 08:00 entry
                                        // becomes a time between 07:55 and 08:04.
                                        int reSult = rd.Next(-subMinute, addMinute);
                                        DateTime newDt = dtr.AddMinutes(reSult);

                                        // If the new time equals what the cell already shows,
                                        // nothing needs to change for this row.
                                        if (newDt.CompareTo(Convert.ToDateTime(dr[colName])) == 0)
                                        {
                                            continue;
                                        }

                                        drFind = objTimeKeeping.DataTable.Rows.Find(new object[] { gr_code_system, newDt});

                                        drUpd = objTimeKeeping.DataTable.Rows.Find(new object[] { gr_code_system, Convert.ToDateTime(dr[colName]) });

                                        // A punch already exists at the new time, so that row is
                                        // reused and stamped with type_update 2, the reason,
                                        // ValueReasonErr and the column's check type. The old
                                        // punch is then marked if it is "U", or deleted otherwise.
                                        if (drFind != null)
                                        {
                                            if (drUpd != null)
                                            {
                                                if (drUpd["flag_buld"].ToString() == "U")
                                                {
                                                    drUpd["type_update"] = 2;
                                                    drUpd["reason"] = reason;

                                                    drFind["type_update"] = 2;
                                                    drFind["reason"] = reason;
                                                    drFind["ValueReasonErr"] = frmAdd.ValueReasonErr;
                                                    SetCheckInOutType(colName, drFind);
                                                    drFind.EndEdit();
                                                }
                                                else
                                                {
                                                    drUpd.Delete();
                                                    drFind["type_update"] = 2;
                                                    drFind["reason"] = reason;
                                                    drFind["ValueReasonErr"] = frmAdd.ValueReasonErr;
                                                    SetCheckInOutType(colName, drFind);
                                                    drFind.EndEdit();
                                                }
                                            }
                                            else
                                            {
                                                drFind["type_update"] = 2;
                                                drFind["reason"] = reason;
                                                drFind["ValueReasonErr"] = frmAdd.ValueReasonErr;
                                                SetCheckInOutType(colName, drFind);
                                                drFind.EndEdit();
                                            }
                                        }
                                        else if (drUpd != null)
                                        {
                                            if (drUpd["flag_buld"].ToString() == "U")
                                            {
                                                drUpd["type_update"] = 2;
                                                drUpd["reason"] = reason;
                                                DataRow drAdd = objTimeKeeping.AddNew();
                                                drAdd["flag_type"] = 1;
                                                drAdd["flag_check"] = 0;
                                                drAdd["date"] = newDt;
                                                drAdd["date_day"] = new DateTime(newDt.Year, newDt.Month, newDt.Day);
                                                drAdd["gr_code_system"] = gr_code_system;
                                                drAdd["gr_code"] = dr["gr_code"];
                                                drAdd["flag_buld"] = "U";
                                                drAdd["date_create"] = DateTime.Now;
                                                drAdd["reason"] = reason;
                                                drAdd["ValueReasonErr"] = frmAdd.ValueReasonErr;
                                                SetCheckInOutType(colName, drAdd);
                                                drAdd.EndEdit();
                                            }
                                            else
                                            {
                                                drUpd["date"] = newDt;
                                                drUpd["reason"] = reason;
                                                drUpd["ValueReasonErr"] = frmAdd.ValueReasonErr;
                                                SetCheckInOutType(colName, drUpd);
                                                drUpd.EndEdit();
                                            }
                                        }
                                        else
                                        {
                                            // Neither time exists in the table, so a fresh punch
                                            // is added. It has flag_check 1, date_day holds the
                                            // midnight of newDt, and gr_code is copied from the
                                            // grid row.
                                            DataRow drAdd = objTimeKeeping.AddNew();
                                            drAdd["flag_type"] = 1;
                                            drAdd["flag_check"] = 1;
                                            drAdd["ValueReasonErr"] = frmAdd.ValueReasonErr;

                                            SetCheckInOutType(colName, drAdd);
                                            drAdd["date"] = newDt;
                                            drAdd["date_day"] = new DateTime(newDt.Year, newDt.Month, newDt.Day);
                                            drAdd["gr_code_system"] = gr_code_system;
                                            drAdd["gr_code"] = dr["gr_code"];
                                            drAdd["flag_buld"] = "U";
                                            drAdd["date_create"] = DateTime.Now;
                                            drAdd["reason"] = reason;
                                            drAdd.EndEdit();
                                        }
                                    }
                                }
                            }
                            // All added, changed and deleted rows are written in one call before
                            // recalculation. RecalculateWorkTime then reads the stored punches for
                            // the collected codes and days.
                            objTimeKeeping.UpdateData();
                            string tableName = string.Empty;
                            // A non-empty tableName returned by reference is what decides whether
                            // the error or the success message is shown.
                            bool status = RecalculateWorkTime(endDate, grCodeSystem, true, ref tableName, lstDate, true);
                            if (tableName != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(
                                           GARRERIAMain.MsgManager.Localize("HrmDaily0040Err") + tableName);
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowInfoMessage(
                                    GARRERIAMain.MsgManager.Localize("HrmDaily0040"));
                            }

                        }
                        catch (Exception ex)
                        {
                            // err is appended after the exception message in the same error box.
                            GARRERIAMessageBox.ShowErrorMessage(
                                           GARRERIAMain.MsgManager.Localize("HrmDaily0040Err") + ex.Message + err);
                        }
                    }
                }
                else if (colName == "time_05_in")
                {
                    // The cast requires the time_05_in column to use a lookup editor. A different
                    // editor raises an exception that the outer catch reports.
                    GridColumn gridcolumn = grid.ViewGrid.Columns[colName];
                    RepositoryItemLookUpEdit cbo = (RepositoryItemLookUpEdit) gridcolumn.ColumnEdit;
                    // The lookup displays time_str while the value dialog is open and is switched
                    // back to val as soon as it closes.
                    cbo.DisplayMember = "time_str";
                    FrmAdd_Value_Column frmAddColumValue1 = new FrmAdd_Value_Column(GARRERIAMain, gridcolumn);
                    DialogResult reSutl1 = frmAddColumValue1.ShowDialog();
                    cbo.DisplayMember = "val";
                    if (frmAddColumValue1.DialogResult == DialogResult.OK)
                    {
                        try
                        {
                            grid.ViewGrid.BeginUpdate();
                            bool status = true;
                            string gr_code_system_str = string.Empty;
                            // Only rows whose current val differs from the chosen value are sent
                            // to the server. Their gr_code values are collected for recalculation.
                            for (int i = 0; i < lstUpdate.Count; i++)
                            {
                                DataRow dr = lstUpdate[i] as DataRow;
                                object valueDate = dr["val"];
                                string gr_code = dr["gr_code"].ToString();
                                DateTime date= System.Convert.ToDateTime(dr["date"]);
                                if (valueDate != null)
                                {
                                    if (valueDate.ToString() != frmAddColumValue1.value.ToString())
                                    {
                                        gr_code_system_str += "," + gr_code;
                                        string resul = string.Empty;
                                        // The two plan updates run in sequence: the second runs
                                        // only if the first returns true, and the grid cell is
                                        // changed only when both succeed.
                                        if (Hr_Time_Work_V4.UpdateHrShiftPlanEmployee(GARRERIAMain,gr_code, frmAddColumValue1.value.ToString(),date, ref resul))
                                        {
                                            if (Hr_Time_Work_V4.UpdateHr_Sg_Employee_Plan(GARRERIAMain, gr_code, frmAddColumValue1.value.ToString(),date, ref resul))
                                            {
                                                dr[colName] = frmAddColumValue1.value;
                                            }
                                        }
                                        // Any text returned in resul is shown as an error. It also
                                        // clears status, which skips the recalculation below.
                                        if (resul != string.Empty)
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(resul);
                                            status = false;
                                        }
                                    }
                                }
                            }
                            if (status == true) 
                            { 
                                if (gr_code_system_str != string.Empty)
                                {
                                    string tableName = string.Empty;
                                    // The last argument is false here, whereas the check-in branch
                                    // passes true. On failure, tableName holds the text shown to
                                    // the user.
                                    status = RecalculateWorkTime(endDate, gr_code_system_str, true, ref tableName, lstDate, false);
                                    if (!status)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(tableName);
                                    }
                                }
                            }

                        }
                        finally
                        {
                            // EndUpdate in finally keeps the grid from staying frozen when an
                            // update call throws.
                            grid.ViewGrid.EndUpdate();
                        }

                    }
                }
                else if (colName == "lk_upd")
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_IS_LOCK_ROW,
                    MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_IS_LOCK_ROW,
                    DataAction.ExecuteAction, "");
                    // Unsaved changes can be saved first with Yes or left as they are with No.
                    // Cancel abandons the lock edit before its dialog opens.
                    if (timeWorkBusiness.HasChanged())
                    {

                        DialogResult dlgResul = GARRERIAMessageBox.ShowYesNoCancelMessage(
                            GARRERIAMain.ResourceManager.GetLocalizedText("FrmHrTimeWorkMonthEditList19", "Hr time work month"),
                            GARRERIAMain.ResourceManager.GetLocalizedText("FrmHrTimeWorkMonthEditList20", "Lưu dữ liêu?"));

                        if (dlgResul == DialogResult.Yes)
                        {
                            UpdateRecord();
                        }
                        else if (dlgResul == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    GridColumn gridcolumn = grid.ViewGrid.Columns[colName];
                    FrmAdd_Value_Column frmAddColumValue = new FrmAdd_Value_Column(GARRERIAMain, gridcolumn);
                    DialogResult  reSutl = frmAddColumValue.ShowDialog();
                    if (frmAddColumValue.DialogResult == DialogResult.OK)
                    {
                        try
                        {
                            grid.ViewGrid.BeginUpdate();
                            string ids = string.Empty;
                            // The dialog value must convert to bool, because the same value is
                            // written to every row and sent as the lock flag.
                            bool isLocked=Convert.ToBoolean(frmAddColumValue.value);
                            string err;
                            for (int i = 0; i < lstUpdate.Count; i++)
                            {
                                DataRow dr = lstUpdate[i] as DataRow;
                                dr[colName] = frmAddColumValue.value;
                                // ids collects gr_code_system values with leading commas, for
                                // example ",12,15", for the single server call below.
                                ids += "," + dr["gr_code_system"].ToString();
                                dr.EndEdit();
                            }

                            err = string.Empty;
                            // Rows are updated in the grid before this call, so if the call
                            // returns false the grid already shows the new lock state while the
                            // error is displayed.
                            if (Hr_Time_Work_V4.GetUsp_UpdateHrTimeWorkV4Lock(GARRERIAMain, ids, isLocked, ref err) == false)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(err);
                            }

                        }
                        finally
                        {
                            grid.ViewGrid.EndUpdate();
                        }
                    }
                }
                else if (other)
                {
                    GridColumn gridcolumn = grid.ViewGrid.Columns[colName];
                    FrmAdd_Value_Column frmAddColumValue = new FrmAdd_Value_Column(GARRERIAMain, gridcolumn);
                    DialogResult reSutl = frmAddColumValue.ShowDialog();
                    if (frmAddColumValue.DialogResult == DialogResult.OK)
                    {
                        try
                        {
                            grid.ViewGrid.BeginUpdate();
                            // Each row is set to the same dialog value, its edit is ended, and it
                            // is saved on its own through SaveRow.
                            for (int i = 0; i < lstUpdate.Count; i++)
                            {
                                DataRow dr = lstUpdate[i] as DataRow;
                                dr[colName] = frmAddColumValue.value;
                                dr.EndEdit();
                                bool status = SaveRow(dr);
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
                    GARRERIAMessageBox.ShowErrorMessage(
							GARRERIAMain.ResourceManager.GetLocalizedText("Hr.commontbl.MsgEdit",
								"Sửa cột này lên timecheckin/out"));
                }
            }
            catch (Exception ex)
            {
                // Any exception from the branches above is reported here, including failures from
                // security checks, casts and conversions.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
