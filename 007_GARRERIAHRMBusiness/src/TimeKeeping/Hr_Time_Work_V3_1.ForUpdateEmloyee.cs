/*
 * Recomputes one day's timekeeping for each employee row in a table, and reconciles approved
 * amounts against "AT" amounts within a single row. ForUpdateEmloyee walks the non-deleted rows,
 * finds the employee's shift row and reads that employee's leave reasons. It then takes one of
 * three paths: a leave path that fills shift times and calls UpdateTimeWorkEmployee; a no-reason
 * path that runs CalculateTimeLogEmployee and writes fixed ConstTimekeeping values; or a path that
 * runs CalculateTimeLogEmployee and then UpdateTimeWorkEmployee with the logged times. The static
 * Day_Work, the filter on viewTimeCheckInOut and one reused time array carry state from row to
 * row. Check_StatusApproved writes back into the columns it reads and into the error column.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using System.Linq;
using GARRERIA.ShareBusiness.HR;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3_1: ObjectBase
    {
        /// <summary>
        /// Kiểm tra nếu được phê duyệt at thì ko update vào at
        /// </summary>
        public static string Check_StatusApproved(DataRow rowUpdate, string col_edit, DataSet dataSet = null)
        {
            // Accumulates one entry per column whose values fail the comparison; the row's error
            // column is overwritten with it even when it stays empty.
            string _messError = string.Empty;
            string nameColumn = string.Empty;
            // Only columns whose name ends with Status_Approved drive the work; each one names a
            // base column and its UpdateAT partner, and both must exist in the row.
            foreach (DataColumn col in rowUpdate.Table.Columns)
            {
                if (col.ColumnName.EndsWith(Status_Approved))
                {
                    // The uppercased col_edit decides the direction: an edit of an UpdateAT column
                    // recomputes the approved column, and any other edit recomputes the UpdateAT
                    // column.
                    if (col_edit.ToUpper().EndsWith(Hr_TimeWorkView.UpdateAT))
                    {
                        // Replace removes every occurrence of Status_Approved, not only the
                        // suffix, so a base name that also contains it would resolve to a
                        // different column.
                        nameColumn = col.ColumnName.Replace(Status_Approved, "");
                        rowUpdate[string.Concat(nameColumn, Status_Approved)] = Functions.CheckApprovedAmount(Convert.ToDecimal(rowUpdate[string.Concat(nameColumn, Hr_TimeWorkView.UpdateAT)]), Convert.ToDecimal(rowUpdate[nameColumn]));
                        // When Utils.IsLessThan reports the base value below the UpdateAT value,
                        // for example base 8 against UpdateAT 10, the base column name and
                        // Minus_Value are appended to the message.
                        if (Utils.IsLessThan(Convert.ToDecimal(rowUpdate[nameColumn]), Convert.ToDecimal(rowUpdate[string.Concat(nameColumn, Hr_TimeWorkView.UpdateAT)])))
                            _messError = string.Concat(_messError, nameColumn, Minus_Value);
                    }
                    else
                    {
                        nameColumn = col.ColumnName.Replace(Status_Approved, "");
                        // The UpdateAT column is rebuilt from the base value and the approved
                        // value. The comparison below then uses this new value.
                        rowUpdate[string.Concat(nameColumn, Hr_TimeWorkView.UpdateAT)] = Functions.Plus(Convert.ToDecimal(rowUpdate[nameColumn]), Convert.ToDecimal(rowUpdate[string.Concat(nameColumn, Status_Approved)]));
                        if (Utils.IsLessThan(Convert.ToDecimal(rowUpdate[nameColumn]), Convert.ToDecimal(rowUpdate[string.Concat(nameColumn, Hr_TimeWorkView.UpdateAT)])))
                            _messError = string.Concat(_messError, nameColumn, Minus_Update);
                    }
                }
            }
            // Trims the last LengthOne characters from the joined message, and only when it is
            // longer than LengthOne.
            if(_messError.Length > LengthOne)
                _messError = _messError.Remove(_messError.Length - LengthOne);
            rowUpdate[Hr_Time_Work.Instance.p_Is_Error_Work] = _messError;
            // EndEdit commits the values written above while the row was being edited.
            rowUpdate.EndEdit();
            return _messError;
        }
       /// <summary>
       /// Update timekeeping trong ngày
       /// </summary>
        public static void ForUpdateEmloyee(DataTable tblUpdateHrTimeWork, GARRERIAMain garreriaMain, DataSet dataSet, DataView viewTimeCheckInOut, DateTime startDate, ref string msg)
        {
            // Declared outside the try so they exist before any row is read; each row resets them
            // again.
            decimal _total_WT_Autoshift = 0, _total_OS_LOT = 0, _total_ATAllWorkDay = 0;
            try
            {
                // Day_Work is static, so the date set here is visible to the other members of the
                // class that are called during the loop.
                Day_Work = startDate.Date;
                string _employeeID = string.Empty;
                int _sequenceShift = 1;
                String _reasonUse_Day_Off = string.Empty;
                String _reasonBeLate_Leave_Soon = string.Empty;
                string _reasonPA = string.Empty;
                Utils.TryParse(out _total_WT_Autoshift);
                Utils.TryParse(out _total_OS_LOT);
                int _calAT_Timekeeping_Lot = 0, _calAT_Timekeeping_Off = 0;
                Utils.TryParse(out _total_ATAllWorkDay);
                // Server time is read once and shared by every row passed to
                // UpdateTimeWorkEmployee.
                DateTime today = Functions.GetDateTimeServer(garreriaMain);
                //start getdata
                DataRow drShift;
                DateTime[] timeShift;

                    // One array is reused for all rows. Only positions 2 to 5 are reset to the
                    // day's midnight on each pass, so other positions keep whatever an earlier row
                    // wrote.
                    DateTime[] arrDatetimeOtherLeaveOther = new DateTime[6];
                    foreach (DataRow rowUpdate in tblUpdateHrTimeWork.Rows)
                    {
                        // Reading a field of a deleted row throws, so such rows are skipped.
                        if (rowUpdate.RowState == DataRowState.Deleted)
                            continue;
                        Utils.TryParse(out _total_WT_Autoshift);
                        Utils.TryParse(out _total_OS_LOT);
                        _calAT_Timekeeping_Lot = LengthZero;
                        _calAT_Timekeeping_Off = LengthZero;
                        _employeeID = rowUpdate[EmployeeID].ToString();
                        // An empty or non-numeric sequence makes Convert.ToInt32 throw; the catch
                        // below then ends the whole loop and appends the message.
                        _sequenceShift = Convert.ToInt32(rowUpdate[SequenceShift].ToString());
                        String _statusWorkDay = rowUpdate[ATTEND_WORK_DAY].ToString().Trim();
                        String _reaconUseOffPaid = rowUpdate[Is_Reasons_Use_Paid_Leave].ToString();
                        _reasonPA = rowUpdate[Hr_TimeWork.Instance.p_Is_Reasons_Other_Employee].ToString();
                        Utils.TryParse(out _total_ATAllWorkDay);
                        // Rows.Find needs a primary key on the employee table and looks the row up
                        // by employee ID.
                        drShift = dataSet.Tables[HrEmployeeView.TableName].Rows.Find(_employeeID);
                        if (drShift == null)
                        {
                            // An employee with no shift information stops the loop. Rows before
                            // this one keep their updates, and rows after it are not processed.
                            msg = string.Concat(ccEmployeeCode, _employeeID, ccNotHaveInformationHR);
                            return;
                        }
                        // Narrows the shared check-in/out view to the current shift sequence, e.g.
                        // sequence 2 gives "<sequence column> = 2". CalculateTimeLogEmployee reads
                        // this filtered view.
                        viewTimeCheckInOut.RowFilter = string.Concat(Auto_Shift_TimeIn.CheckInOut_AutoShift_Sequence + " = ", _sequenceShift.ToString());
                        timeShift = Hr_Shift_V2.GetTime_Of_Shift(drShift, c7f663c307046cf9177f680148cb4a160);
                        arrDatetimeOtherLeaveOther[2] = startDate.Date;
                        arrDatetimeOtherLeaveOther[3] = startDate.Date;
                        arrDatetimeOtherLeaveOther[4] = startDate.Date;
                        arrDatetimeOtherLeaveOther[5] = startDate.Date;
                        // lấy nghỉ phép năm và việc riêng của nfv
                        Hr_Employee_Leave.GetLeaveReasonEmployee(dataSet.Tables[HrLeaveView.TableName], _employeeID, out _reasonUse_Day_Off, out _reasonBeLate_Leave_Soon);

                        if (_reasonUse_Day_Off == Is_Working || _reasonBeLate_Leave_Soon == Is_Working)
                        {
                            // Leave only fills times when the row's work type is DayOfWork; for
                            // any other type, both reasons are cleared further down and the row
                            // follows the time-log path.
                            if (rowUpdate[EmployeeView.Col_Work_Type_Code].ToString() == Hr_Workday_Type.DayOfWork)
                            {
                                decimal Total_Work_Really = Convert.ToDecimal(drShift[Hr_ShiftView.Col_Working_Hours]);
                                int Day_To_Pay = Convert.ToInt32(drShift[Hr_ShiftView.Col_Salary_Day]);
                                int After_Tax = Convert.ToInt32(drShift[Hr_ShiftView.Col_After_Tax]);
                                if (_reasonUse_Day_Off == Is_Working)
                                {
                                    // With both reasons present, the shift's four times are copied
                                    // as the worked times and the shift's working hours become the
                                    // total, with no logged times and zero for the second total.
                                    if (_reasonBeLate_Leave_Soon == Is_Working) //Nếu cả 2 loại nghỉ phép
                                    {
                                        arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxSI] = timeShift[Hr_ShiftDetail.IdxSI];
                                        arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxSO] = timeShift[Hr_ShiftDetail.IdxSO];
                                        arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxLI] = timeShift[Hr_ShiftDetail.IdxLI];
                                        arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxLO] = timeShift[Hr_ShiftDetail.IdxLO];
                                        _total_WT_Autoshift = Total_Work_Really;

                                        UpdateTimeWorkEmployee(dataSet, rowUpdate, drShift, null, arrDatetimeOtherLeaveOther,
                                            _total_WT_Autoshift, decimal.Zero
                                            , timeShift, _total_ATAllWorkDay, _reasonUse_Day_Off,
                                            _reasonBeLate_Leave_Soon, _reasonPA, today, ref msg);
                                        // Skips the single-reason code below, which would
                                        // otherwise update the row a second time.
                                        continue;
                                    }
                                } //Nghỉ phép năm

                                //Việc riêng của cá nhân
                                if (_reasonBeLate_Leave_Soon == Is_Working)
                                {
                                    // For the reason held in _reasonBeLate_Leave_Soon, the first
                                    // pair of shift times is copied, and Cal_WT_In_Lot works the
                                    // total out from that pair and the second pair.
                                    arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxSI] = timeShift[Hr_ShiftDetail.IdxSI];
                                    arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxSO] = timeShift[Hr_ShiftDetail.IdxSO];
                                    _total_WT_Autoshift = Hr_Time_Work_V3_1.Cal_WT_In_Lot(arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxSI], arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxSO], timeShift[Hr_ShiftDetail.IdxLI], timeShift[Hr_ShiftDetail.IdxLO],
                                        cf8704336d15a45f7de7a603718d2001b);
                                }
                                else if (_reasonUse_Day_Off == Is_Working)
                                {
                                    // For annual leave alone, the roles are swapped: the second
                                    // pair is copied, and the first pair is passed as the other
                                    // interval.
                                    arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxLI] = timeShift[Hr_ShiftDetail.IdxLI];
                                    arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxLO] = timeShift[Hr_ShiftDetail.IdxLO];
                                    _total_WT_Autoshift = Hr_Time_Work_V3_1.Cal_WT_In_Lot(arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxLI], arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxLO], timeShift[Hr_ShiftDetail.IdxSI], timeShift[Hr_ShiftDetail.IdxSO],
                                       cf8704336d15a45f7de7a603718d2001b);
                                }
                                UpdateTimeWorkEmployee(dataSet, rowUpdate, drShift, null, arrDatetimeOtherLeaveOther,
                                    _total_WT_Autoshift, decimal.Zero
                                    , timeShift, _total_ATAllWorkDay, _reasonUse_Day_Off,
                                    _reasonBeLate_Leave_Soon, _reasonPA, today, ref msg);
                            }
                            else
                            {
                                // Clearing the reasons makes the check below true, so a
                                // non-DayOfWork row is handled from its logs as if no leave
                                // applied.
                                _reasonUse_Day_Off = string.Empty;
                                _reasonBeLate_Leave_Soon = string.Empty;
                            }
                        }

                        // A row already handled on the leave path has at least one reason equal to
                        // Is_Working, so it skips this block.
                        if (_reasonUse_Day_Off != Is_Working && _reasonBeLate_Leave_Soon != Is_Working)
                        {
                            // Produces the logged times, fills the time array, and sets the two
                            // totals and the two AT counters through ref parameters; msg may also
                            // change.
                            CalculateTimeLogEmployee(viewTimeCheckInOut, drShift, timeShift, _reasonUse_Day_Off, _reasonBeLate_Leave_Soon, out DateTime[] timeLogs, ref arrDatetimeOtherLeaveOther, ref _total_WT_Autoshift, ref _total_OS_LOT, ref _calAT_Timekeeping_Lot, ref _calAT_Timekeeping_Off, ref msg);

                            // The AT counters are stored for every row on this path, including the
                            // no-reason case that ends early below.
                            rowUpdate[Hr_Time_Work.Instance.p_AT_Timekeeping_Lot] = _calAT_Timekeeping_Lot;
                            rowUpdate[Hr_Time_Work.Instance.p_AT_Timekeeping_Off] = _calAT_Timekeeping_Off;
                            // With no reason at all, the row gets the computed time boundaries and
                            // fixed ConstTimekeeping values instead of an UpdateTimeWorkEmployee
                            // call.
                            if (string.Equals(_reasonUse_Day_Off, string.Empty) && string.Equals(_reasonBeLate_Leave_Soon, string.Empty))
                            {
                                rowUpdate[Hr_TimeWork.Instance.p_Is_Reasons_Use_Paid_Leave] = _reasonUse_Day_Off;
                                rowUpdate[Hr_TimeWork.Instance.p_Is_Reasons_PA] = _reasonBeLate_Leave_Soon;
                                rowUpdate[Hr_TimeWork.Instance.p_Is_Reasons_Other_Employee] = _reasonPA;
                                // The four boundaries are written under different names: the start
                                // time and lunch-out time fill the start and end columns, and the
                                // lunch-in time fills the StartTime column.
                                rowUpdate[Hr_TimeWork.Instance.p_IS_TimeStart_Work] = arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxSI];
                                rowUpdate[Hr_TimeWork.Instance.p_IS_EndTime_Work] = arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxLO];
                                rowUpdate[Hr_TimeWork.Instance.p_IS_TimeEnd_Work] = arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxSO];
                                rowUpdate[Hr_TimeWork.Instance.p_IS_StartTime_Work] = arrDatetimeOtherLeaveOther[Hr_TimeWork.IdxLI];
                                rowUpdate[ConstTimekeeping.Is_Lunch_Break_Time] = Is_Lunch_Break_Time;
                                rowUpdate[ConstTimekeeping.Name_Shift] = ConstTimekeeping.Name_Shift_Value;
                                rowUpdate[ConstTimekeeping.Day_Off_Holiday] = ConstTimekeeping.Day_Off_Holiday_Value;
                                rowUpdate[Hr_Time_Work.Instance.Work_Hours_Actual] = ConstTimekeeping.Work_Hours_Actual_Value;
                                rowUpdate[Hr_Time_Work.Instance.Work_Hours] = ConstTimekeeping.Work_Hours_Value;
                                rowUpdate[Hr_Time_Work.Instance.Work_Hours_Is_Lunch_Break] = ConstTimekeeping.Work_Hours_Is_Lunch_Break_Value;
                                rowUpdate[Hr_Time_Work.Instance.Cost_Rate] = ConstTimekeeping.Cost_Rate_Value;
                                rowUpdate[Hr_Time_Work.Instance.Work_Wages] = ConstTimekeeping.Work_Wages_Value;
                                rowUpdate[Hr_Time_Work.Instance.Work_Wages_PA] = ConstTimekeeping.Work_Wages_PA_Value;
                                rowUpdate[Hr_Time_Work.Instance.Work_Wages_Hour_PA] = ConstTimekeeping.Work_Wages_Hour_PA_Value;
                                rowUpdate[Hr_Time_Work.Instance.Hr_WT_Other_Leave] = ConstTimekeeping.Hr_WT_Other_Leave_Value;
                                rowUpdate[Hr_Time_Work.Instance.Hr_WT_Other_Employee_AT] = ConstTimekeeping.Hr_WT_Other_Employee_AT_Value;
                                rowUpdate[Hr_Time_Work.Instance.AT_WT_AT] = ConstTimekeeping.AT_WT_AT_Value;
                                // Prevents the UpdateTimeWorkEmployee call below from overwriting
                                // the fixed values.
                                continue;
                            }
                            // Reached only when some reason is set but neither equals Is_Working.
                            // The logged times and the second total take the place of the null and
                            // zero used on the leave path.
                            UpdateTimeWorkEmployee(dataSet, rowUpdate, drShift, timeLogs, arrDatetimeOtherLeaveOther,
                                _total_WT_Autoshift, _total_OS_LOT
                                , timeShift, _total_ATAllWorkDay, _reasonUse_Day_Off,
                                _reasonBeLate_Leave_Soon, _reasonPA, today, ref msg);
                        }

                    }

            }
            catch (Exception ex)
            {
                // Any failure ends the loop; the message is appended to what msg already holds,
                // and rows updated before the failure keep their changes.
                msg += ex.Message;
            }
        }
    }
}
