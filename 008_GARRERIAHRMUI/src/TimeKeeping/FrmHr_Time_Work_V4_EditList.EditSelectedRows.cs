/*
 * Applies a value entered in a pop-up dialog to each selected, unlocked employee row of the
 * time-work grid, with the path chosen by the target column name. The method first refuses a
 * locked day and any column it does not accept, then collects the selected rows and sets locked
 * ones aside. For C0 to C3 it deletes, moves or adds records in the check-in/out table loaded for
 * the dayStart to dayEnd window, saves them and recalculates through ProcessTimeWork. For
 * value_date it updates the shift plan of each changed employee and then recalculates; for isSub
 * it only writes the value into the grid rows. It relies on the form's dayStart, dayEnd, timeWork
 * and grid, and passes employee codes between steps as one string with an underscore before each
 * code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareUI.HRM;
using GARRERIA.Base.Security;
using System.Collections;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_EditList : Base.Forms.FrmDataEditList
    {

        /// <summary>
        /// Hàm update dữ liệu lên gird
        /// </summary>
        private void EditSelectedRows(string partner_field, bool isSub)
        {

            try
            {
                // The lock is checked against dayStart only, before any selection or dialog work,
                // so nothing is shown or changed for a locked day.
                if (timeWork.Check_LockData(dayStart))
                {

                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("DataIsLock"));
                    return;


                }

                // Only C0, C1, C2, C3, isLock and value_date pass this check, unless isSub is
                // true. With isSub true every column passes, but a C0 to C3 or value_date column
                // still takes its own branch below, because those branches are tested before
                // isSub.
                if (partner_field != "C0"
                    && partner_field != "C1"
                    && partner_field != "C2"
                    && partner_field != "C3"
                    && partner_field != "isLock"
                    && partner_field != "value_date"
                    && !isSub
                    )
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ACM_563456YGK", "PermissionDeny"));
                    return;
                }
                // An empty selection ends the method with a prompt, so the later loops never run
                // on zero rows.
                int[] row_num = grid.ViewGrid.GetSelectedRows();
                if (row_num.Length == 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage("Chọn nhân viên để cập nhật");
                    return;
                }
                // arr_row holds the DataRows that will be edited. codes builds the employee list
                // for recalculation; for example, the codes A1 and B2 give "_A1_B2".
                ArrayList arr_row = new ArrayList();
                string codes = "";


                // Codes of locked rows are joined the same way, so that they can be listed in the
                // confirmation below.
                string cannot_add = string.Empty;
                // SelectedRowsCount equals the length of row_num here, so each selected handle is
                // visited once.
                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                {
                    // Negative handles, which are DevExpress group rows, have no DataRow behind
                    // them and are skipped.
                    if (row_num[i] >= 0)
                    {
                        // Rows whose isLock cell converts to true are never added to arr_row, so
                        // no later branch can change them.
                        if (!Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(row_num[i], "isLock")))
                        {
                            arr_row.Add(grid.ViewGrid.GetDataRow(row_num[i]));
                            codes += "_" + grid.ViewGrid.GetRowCellValue(row_num[i], "employee_code").ToString();
                        }
                        else
                        {
                            cannot_add = cannot_add + "_" + grid.ViewGrid.GetRowCellValue(row_num[i], "employee_code").ToString();

                        }
                    }
                }

                // The question is asked only when at least one selected row is locked. Yes goes on
                // with the unlocked rows only, and No leaves without changing anything.
                if (cannot_add != String.Empty)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage("Nhưng nhân viên có mã chấm công sau đã bị khóa : " + cannot_add +
                                              ".\n Bạn có muốn bỏ qua dữ liệu khóa không? ") ==
    DialogResult.No)
                    {
                        return;
                    }
                }




                // The security call in this branch does not read its result, so it can stop the
                // flow only by throwing, and the outer catch would then show the error.
                if (partner_field == "C0"
                   || partner_field == "C1"
                   || partner_field == "C2"
                   || partner_field == "C3"
                    )
                {

                    //Quyen theo du lieu
                    base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT
                                                , MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT
                                                    , Base.Classes.DataAction.ExecuteAction, Base.Classes.DataAction.EditAction);

                    // The dialog supplies the time of day, the text value, the plus and minus
                    // minute spread, and the isDeleteTime choice that picks deletion or adding.
                    FrmAdd_Value_TimeCheck frm = new FrmAdd_Value_TimeCheck(GARRERIAMain);

                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        //Update du lieu
                        string electralCode = string.Empty;
                        try
                        {
                            // Only the hour and minute of this value are used later; each row's
                            // own work_date supplies the date.
                            DateTime checkTime = Convert.ToDateTime(frm.value_time);

                            string value_text = frm.value_text;

                            Int32 num_add = frm.num_add;

                            Int32 num_sub = frm.num_sub;

                            string sqlStr = string.Empty;
                            string[] strSql;

                            // The query loads every check-in/out record from midnight of dayStart
                            // up to midnight of the day after dayEnd. With dayStart and dayEnd
                            // both day D, that means all of day D. Style 103 makes SQL Server read
                            // the text as dd/MM/yyyy.
                            strSql = new string[]
                            {
                                " SELECT * from dm_time_check_in_out WHERE (time_check BETWEEN CONVERT(DATETIME,'",
                                dayStart.AddDays(0).ToString("dd/MM/yyyy 0:00:00"),
                                "', 103) AND CONVERT(DATETIME,'",
                                dayEnd.AddDays(1).ToString("dd/MM/yyyy 0:00:00"),
                                "', 103))"
                            };
                            sqlStr = String.Concat(strSql);
                            // The loaded table is searched with Rows.Find using a two-part key
                            // (policy id, time). Find needs the table to have a two-column primary
                            // key and throws without one.
                            Dm_Time_CheckInOut dm = new Dm_Time_CheckInOut(GARRERIAMain, sqlStr);
                            // row_c is the record at the time the grid already shows for the row.
                            // row_b is a record already sitting at the new random time. Both are
                            // reset for each row.
                            DataRow row_c = null;
                            DataRow row_b = null;
                            int partner_value = 0;

                            // In the delete path, only the record matching the grid's current time
                            // for the column is touched; no new time is computed.
                            if (frm.isDeleteTime)
                            {

                                for (int i = 0; i < arr_row.Count; i++)
                                {
                                    DataRow view = (DataRow)arr_row[i];
                                    // The policy id from the grid row is the first part of the
                                    // lookup key, so a record is matched only within that
                                    // employee's policy.
                                    partner_value = Convert.ToInt32(view[Dm_Time_Policy.CONST_FIELD_DM_dm_time_policy_id_4]);

                                    // kiem tra thoi da cham thi khong cho them va khong trung ngay
                                    if (dayStart.CompareTo(Convert.ToDateTime(view[partner_field])) != 0)
                                    {

                                        // A grid time equal to dayStart is skipped by the test
                                        // above and never looked up. Any other time is searched
                                        // for as an exact match.
                                        row_c = dm.DataTable.Rows.Find(new object[] { partner_value, Convert.ToDateTime(view[partner_field]) });

                                        //delete old relation
                                        if (row_c != null)
                                        {
                                            // A record whose type column holds "S" is kept and
                                            // re-marked with value_text. Any other record is
                                            // removed from the table.
                                            if (row_c[tvTime_Check_In_Out4.CONST_FIELD_DM_check_in_out_type_id_34].ToString() == "S")
                                            {
                                                row_c[Dm_Time_CheckInOut.CONST_FIELD_DM_dm_time_check_in_out_id_Value] = 2;
                                                row_c[Dm_Time_CheckInOut.CONST_FIELD_DM_check_in_out_type_id] = value_text;
                                            }
                                            else
                                            {
                                                row_c.Delete();
                                            }
                                            continue;
                                        }



                                    }

                                }
                            }
                            else
                            {
                                //TH them mc
                                Random rd = new Random();

                                // In the add path, each row gets its own random minute offset from
                                // one shared Random instance.
                                for (int i = 0; i < arr_row.Count; i++)
                                {

                                    DataRow view = (DataRow)arr_row[i];



                                    // The DataRow indexer returns DBNull rather than null, so the
                                    // length test on the next line is what actually excludes empty
                                    // or DBNull values.
                                    if (view[Dm_Employee.CONST_FIELD_DM_employee_electral_code_Value] != null)
                                    {
                                        if (view[Dm_Employee.CONST_FIELD_DM_employee_electral_code_Value].ToString().Length > 0)
                                        {
                                            partner_value = Convert.ToInt32(view[Dm_Time_Policy.CONST_FIELD_DM_dm_time_policy_id_4]);
                                            DateTime dayAdd = Convert.ToDateTime(view["work_date"]);
                                            // The row's work date is combined with the dialog's
                                            // hour and minute, with seconds set to zero. For
                                            // example, work_date D with a dialog time of 08:00
                                            // gives D 08:00:00.
                                            checkTime = new DateTime(dayAdd.Year, dayAdd.Month, dayAdd.Day, checkTime.Hour, checkTime.Minute, 0);
                                            // Random.Next excludes its upper bound. With num_sub 5
                                            // and num_add 10 the offset falls between -5 and 9
                                            // minutes, so the time lands between 07:55 and 08:09.
                                            int nRandom = rd.Next(-num_sub, num_add); //random trong khoang for
                                            // If the new time equals the time already in the grid,
                                            // the row is left as it is by the test below, so a
                                            // repeat run does not duplicate a punch.
                                            DateTime newdate = checkTime.AddMinutes(nRandom);

                                            // kiem tra thoi da cham thi khong cho them va khong trung ngay
                                            if (newdate.CompareTo(Convert.ToDateTime(view[partner_field])) != 0)
                                            {




                                                // Both lookups use the same policy id. row_b finds a
                                                // record already at the new time, and row_c finds
                                                // the record at the time currently shown in the
                                                // grid.
                                                row_b =
                                                    dm.DataTable.Rows.Find(new object[] { partner_value, newdate });
                                                row_c =
                                                    dm.DataTable.Rows.Find(new object[]
                                                    {partner_value, Convert.ToDateTime(view[partner_field])});

                                                // When a record already exists at the new time, no
                                                // row is inserted. That record is re-marked instead,
                                                // which avoids a second record with the same key.
                                                if (row_b != null)
                                                {
                                                    if (row_c != null)
                                                    {
                                                        // An old record with type "S" is kept and re-marked
                                                        // along with row_b. Any other old record is deleted,
                                                        // so only row_b remains for that employee at this
                                                        // column.
                                                        if (row_c[tvTime_Check_In_Out4.CONST_FIELD_DM_check_in_out_type_id_34].ToString() == "S")
                                                        {
                                                            //delete old relation
                                                            row_c[Dm_Time_CheckInOut.CONST_FIELD_DM_dm_time_check_in_out_id_Value] = 2;
                                                            row_c[Dm_Time_CheckInOut.CONST_FIELD_DM_check_in_out_type_id] = value_text;

                                                            //add new relation
                                                            row_b[Dm_Time_CheckInOut.CONST_FIELD_DM_dm_time_check_in_out_id_Value] = 2;
                                                            row_b[Dm_Time_CheckInOut.CONST_FIELD_DM_check_in_out_type_id] = value_text;

                                                        }
                                                        else
                                                        {
                                                            // Delete only marks the row in the DataTable; it is
                                                            // removed when the table's changes are applied by
                                                            // UpdateData.
                                                            row_c.Delete();
                                                            //add new relation
                                                            row_b[Dm_Time_CheckInOut.CONST_FIELD_DM_dm_time_check_in_out_id_Value] = 2;
                                                            row_b[Dm_Time_CheckInOut.CONST_FIELD_DM_check_in_out_type_id] = value_text;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        //add new relation
                                                        row_b[Dm_Time_CheckInOut.CONST_FIELD_DM_dm_time_check_in_out_id_Value] = 2;
                                                        row_b[Dm_Time_CheckInOut.CONST_FIELD_DM_check_in_out_type_id] = value_text;
                                                    }

                                                }
                                                else
                                                {
                                                    // With no record at the new time, an old "S" record
                                                    // is re-marked and a new record is inserted. Any
                                                    // other old record is simply moved to the new time.
                                                    if (row_c != null)
                                                    {
                                                        if (row_c[tvTime_Check_In_Out4.CONST_FIELD_DM_check_in_out_type_id_34].ToString() == "S")
                                                        {
                                                            //update lan cham
                                                            row_c[Dm_Time_CheckInOut.CONST_FIELD_DM_dm_time_check_in_out_id_Value] = 2;
                                                            row_c[Dm_Time_CheckInOut.CONST_FIELD_DM_check_in_out_type_id] = value_text;

                                                            //add new relation (insert moi)
                                                            DataRow new_row_a = dm.AddNew();
                                                            // The new record stores the exact time, its date
                                                            // part at midnight (for example D 08:07 gives D
                                                            // 00:00), the policy id, the employee code, type
                                                            // "B", the current time and value_text.
                                                            new_row_a[Dm_Employee.CONST_FIELD_DM_employee_status_Value] = 1;
                                                            new_row_a[Dm_Time_CheckInOut.CONST_FIELD_DM_dm_employee_id] = 1;
                                                            new_row_a[Dm_Time_CheckInOut.CONST_FIELD_DM_time_check] = newdate;
                                                            new_row_a[Dm_Time_CheckInOut.CONST_FIELD_DM_value_datetime] = new DateTime(newdate.Year, newdate.Month, newdate.Day);
                                                            new_row_a[Dm_Time_Policy.CONST_FIELD_DM_dm_time_policy_id_4] = partner_value;
                                                            new_row_a["employee_code"] = view["employee_code"];
                                                            new_row_a[tvTime_Check_In_Out4.CONST_FIELD_DM_check_in_out_type_id_34] = "B";
                                                            new_row_a[Dm_Employee.CONST_FIELD_DM_received_date_Value] = System.DateTime.Now;
                                                            new_row_a[Dm_Time_CheckInOut.CONST_FIELD_DM_check_in_out_type_id] = value_text;
                                                            // EndEdit finishes the pending edit on the new row
                                                            // before the next row is processed.
                                                            new_row_a.EndEdit();
                                                        }
                                                        else
                                                        {
                                                            //update time
                                                            row_c[Dm_Time_CheckInOut.CONST_FIELD_DM_time_check] = newdate;
                                                            // Changing the time of row_c changes part of its
                                                            // key, so later Find calls in this loop look for it
                                                            // under the new time.
                                                            row_c[Dm_Time_CheckInOut.CONST_FIELD_DM_check_in_out_type_id] = value_text;
                                                        }

                                                    }
                                                    else
                                                    {
                                                        //add new relation (insert moi)
                                                        DataRow new_row_a = dm.AddNew();
                                                        // This insert is the same as the one in the "S" case
                                                        // above, but no old record is touched.
                                                        new_row_a[Dm_Employee.CONST_FIELD_DM_employee_status_Value] = 1;
                                                        new_row_a[Dm_Time_CheckInOut.CONST_FIELD_DM_dm_employee_id] = 1;
                                                        new_row_a[Dm_Time_CheckInOut.CONST_FIELD_DM_time_check] = newdate;
                                                        new_row_a[Dm_Time_CheckInOut.CONST_FIELD_DM_value_datetime] = new DateTime(newdate.Year, newdate.Month, newdate.Day);
                                                        new_row_a[Dm_Time_Policy.CONST_FIELD_DM_dm_time_policy_id_4] = partner_value;
                                                        new_row_a["employee_code"] = view["employee_code"];
                                                        new_row_a[tvTime_Check_In_Out4.CONST_FIELD_DM_check_in_out_type_id_34] = "B";
                                                        new_row_a[Dm_Employee.CONST_FIELD_DM_received_date_Value] = System.DateTime.Now;
                                                        new_row_a[Dm_Time_CheckInOut.CONST_FIELD_DM_check_in_out_type_id] = value_text;
                                                        new_row_a.EndEdit();
                                                    }


                                                }



                                            }
                                        }

                                    }
                                }
                            }

                            // The save happens once after the loop, so all deletes, updates and
                            // inserts for the whole selection go out in a single call.
                            dm.UpdateData();

                            string Message = string.Empty;

                            // The recalculation covers dayStart only, for every unlocked selected
                            // code, even rows that the loop skipped.
                            ProcessTimeWork(dayStart, dayStart, codes, false, ref Message, null, false);

                            // ProcessTimeWork reports problems through Message; an empty string is
                            // taken as success.
                            if (Message == string.Empty)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("HRM_MSG_UPDATE_SUCCESS"));
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage(String.Concat(base.GARRERIAMain.MsgManager.Localize("HRM_MSG_UPDATE_ERROR"), Message));
                            }
                        }
                        catch (Exception ex2)
                        {
                            // Any failure while reading the dialog values, loading, editing or
                            // saving ends up here, after whatever has already been applied.
                            GARRERIAMessageBox.ShowErrorMessage(String.Concat(base.GARRERIAMain.MsgManager.Localize("HRM_MSG_UPDATE_ERROR"), ex2.Message, electralCode));
                        }
                    }

                }
                else if (partner_field == "value_date")
                {
                    // The column object is passed to the dialog, so the value editor can match
                    // that grid column.
                    DevExpress.XtraGrid.Columns.GridColumn col = (DevExpress.XtraGrid.Columns.GridColumn)grid.ViewGrid.Columns[partner_field];
                    FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, col);
                    // The check below reads frm.DialogResult rather than r; both hold the result
                    // of this ShowDialog call.
                    DialogResult r = frm.ShowDialog();
                    // ReSharper disable PossibleNullReferenceException
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        // ReSharper restore PossibleNullReferenceException
                        try
                        {
                            // BeginUpdate holds grid repaints while many rows change. The finally
                            // block ensures EndUpdate runs, even if a shift-plan update throws, so
                            // the grid is not left frozen.
                            grid.ViewGrid.BeginUpdate();

                            bool b_result = true;
                            string updateLog = string.Empty;

                            // Each row's value is written and then compared, and only rows whose
                            // compared value changes reach the shift-plan update.
                            for (int i = 0; i < arr_row.Count; i++)
                            {

                                DataRow row = (DataRow)arr_row[i];
                                // The compared value is read from the electral code column before
                                // the write below, so it holds that column's value and not the
                                // value just entered.
                                object old_date = row[Dm_Employee.CONST_FIELD_DM_employee_electral_code_Value];
                                string temp_codes = row["employee_code"].ToString();
                                // The grid row is changed even if the shift-plan update for that
                                // employee later fails.
                                row[partner_field] = frm.value;

                                if (old_date != null)
                                {
                                    // The comparison is done on string forms of the values; equal
                                    // text means no shift-plan call and no recalculation for that
                                    // employee.
                                    if (!((old_date.ToString()).Equals(frm.value.ToString())))
                                    {
                                        updateLog += "_" + temp_codes;


                                        string sqlMsg = string.Empty;
                                        // Each employee is updated on its own, with dayStart as
                                        // the day. sqlMsg comes back non-empty on failure, and the
                                        // loop goes on with the next rows.
                                        Hr_Time_Work_V4.UpdateHrShiftPlanEmployee(GARRERIAMain, temp_codes, frm.value.ToString(), dayStart, ref sqlMsg);
                                        if (sqlMsg != string.Empty)
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(sqlMsg);
                                            b_result = false;
                                        }
                                    }
                                }
                            } // end for

                            // One failed shift-plan update is enough to skip the recalculation for
                            // every changed employee.
                            if (b_result)
                            {
                                if (updateLog != string.Empty)
                                {
                                    string Message = string.Empty;
                                    // Only the codes collected in updateLog are recalculated, for
                                    // dayStart alone.
                                    b_result = ProcessTimeWork(dayStart, dayStart, updateLog, false, ref Message, null, false);

                                    if (!b_result)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(Message);
                                    }
                                }
                            }

                        }
                        finally
                        {
                            // This runs whether or not the loop threw, which balances the
                            // BeginUpdate call above.
                            grid.ViewGrid.EndUpdate();
                        }
                    }
                }
                else if (isSub)
                {
                    // The isSub branch uses the same dialog as value_date, but only writes into
                    // the grid's DataRows; no database call or recalculation follows here.
                    DevExpress.XtraGrid.Columns.GridColumn col = (DevExpress.XtraGrid.Columns.GridColumn)grid.ViewGrid.Columns[partner_field];
                    FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, col);
                    DialogResult r = frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        try
                        {
                            // Repaints are held while the rows change and released in finally, as
                            // in the value_date branch.
                            grid.ViewGrid.BeginUpdate();

                            for (int i = 0; i < arr_row.Count; i++)
                            {
                                DataRow row = (DataRow)arr_row[i];
                                // The same value object is assigned to every unlocked selected
                                // row.
                                row[partner_field] = frm.value;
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
                    // This branch is reached by isLock, which passes the first check but matches
                    // none of the branches above.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ACM_563456YGK", "PermissionDeny"));
                }
            }
            catch (Exception ex)
            {
                // Any exception not handled inside a branch, including ones from the lock check,
                // the grid reads or the dialogs, is shown here as its message only.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }



    }
}
