/*
 * Recomputes the daily timekeeping rows in tblUpdateHrTimeWork, one row at a time. For each row it
 * looks up the employee and the shift, reads the employee's leave codes and lets the employee's
 * exemption flags replace them. If either code is Is_Working on a working day, the in and out
 * times come from the shift; otherwise they come from the time logs through
 * CalculateTimeLogEmployee, with some customer-specific codes set aside before that call and
 * written back after it. Any text in msg stops the work; once every row is done, the whole table
 * is validated and then updated in a fixed order.
 */
#region using
using System;
using System.Linq;
using System.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;

#endregion

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Tính công chấm công theo ngày
    /// </summary>
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {   
        public static void ForUpdateEmloyee(DataTable tblUpdateHrTimeWork, GARRERIAMain garreriaMain, DataSet dataSet, DateTime startDate, ref string msg)
        {
            // W_AL_F is only ever set to 0 in this method and is passed on unchanged to each
            // UpdateTimeWorkEmployee call.
            decimal W_Work = 0, W_AL_F = 0;
            try
            {

                // Day_Work is set once, to startDate with its time of day dropped, and is not
                // changed inside the loop.
                Day_Work = startDate.Date;
                string Employee_ID = string.Empty;
                int Working_Day_ID = _int.MinValue;
                string Shift_ID = string.Empty;
                string D_AL = string.Empty, D_LE = string.Empty, PlanInOut = string.Empty;
                // The number of decimal places depends on the hour format setting, on whether
                // log-time rounding is configured (ROUND_LOGTIME is not _int.MinValue), and on the
                // voucher table.
                int decimalPlaces = GetDecimalPlaces(TimeKeeping_Param.HOUR_WORK_FORMAT_NUMBER, TimeKeeping_Param.ROUND_LOGTIME != _int.MinValue, dataSet.Tables[Hr_Voucher.TABLE_NAME]);
                // This sorts the table's shared DefaultView, not a copy, so any code that reads it
                // through the view sees rows ordered by employee and then by day.
                dataSet.Tables["v_Hr_Working_Day_Info"].DefaultView.Sort = "[Employee_ID],[WorkingDay]";
                
                W_Work = 0M; W_AL_F = 0M;
                int W_L_Mon = _int.MinValue, W_L_Hou = _int.MinValue;
                DateTime ServerDate = Functions.GetDateTimeServer(garreriaMain);
                

                DataRow dr;
                DateTime[] time;
                // The same arr_time array is reused for every row; nothing below allocates a new
                // one.
                DateTime[] arr_time = Hr_Time_Util.getArrDateTime(nHourRound);
                DataView dv = dataSet.Tables[Hr_Voucher.TABLE_NAME].DefaultView;
                // The filter is set on the voucher table's DefaultView itself and stays in place
                // after this method returns. The same view is passed to the formula step for every
                // row.
                dv.RowFilter = Hr_Shift.IGNORE_TIMEKEEPING + " = 0";
                foreach (DataRow row in tblUpdateHrTimeWork.Rows)
                {
                   
                    // The per-row values are reset so that results from the previous employee
                    // cannot carry over. _int.MinValue marks the late and early minutes as not yet
                    // set.
                    W_Work = 0M; W_AL_F = 0M;
                    W_L_Mon = _int.MinValue; W_L_Hou = _int.MinValue;
                    Employee_ID = row[Hr_Employee_Work_Day.Employee_ID].ToString();
                    // A null or non-numeric Working_Day_ID throws here. The catch block below
                    // turns that into text in msg and ends the whole run.
                    Working_Day_ID = Convert.ToInt32(row[Hr_Employee_Work_Day.Working_Day_ID].ToString());
                    Shift_ID = row[Hr_Employee_Work_Day.Shift_ID].ToString();
                    PlanInOut = row[Hr_Employee_Work_Day.PlanInOut].ToString();
                    
                    // The row is found by the employee table's primary key. A missing employee
                    // stops the run before any later row or the steps after the loop.
                    dr = dataSet.Tables[Hr_Employee.TABLE_NAME].Rows.Find(Employee_ID);
                    if (dr == null)
                    {
                        msg = "NotFoundEmployeeInSystem$Employee_ID" + Employee_ID + "$NotFoundEmplInSystem";
                        return;
                    }
                    // An empty Shift_ID matches no row, so drvShift can be an empty array.
                    DataRow[] drvShift = dataSet.Tables[Hr_Shift.TABLE_NAME].Select(Hr_Shift.Shift_ID + " = '" + Shift_ID + "'");

                    time = Hr_Shift_V2.GetTime_Of_Shift(dr, isMonthTimeShift);
                    // arr_time_new is the same array object as arr_time, not a copy. The four
                    // slots cleared here, and any writes through arr_time below, all land in one
                    // array that is shared across rows.
                    DateTime[] arr_time_new = arr_time;
                    arr_time_new[(int)Time_Work.Agent_Time_From] = GARRERIAMain.DATETIME_MIN.Date;
                    arr_time_new[(int)Time_Work.Agent_Time_To] = GARRERIAMain.DATETIME_MIN.Date;
                    arr_time_new[(int)Time_Work.Diff_Agent_Time_From] = GARRERIAMain.DATETIME_MIN.Date;
                    arr_time_new[(int)Time_Work.Diff_Agent_Time_To] = GARRERIAMain.DATETIME_MIN.Date;
                    Hr_Employee_Leave.GetLeaveReasonEmployee(dataSet.Tables["v_Hr_Timekeeping_LvRes_Info"], Employee_ID, out D_AL, out D_LE);



                    DataRow drEmployee = dataSet.Tables[Hr_Employee.TABLE_NAME].Rows.Find(Employee_ID);
                    if (drEmployee != null)
                    {
                        // IgnoreLateEarly replaces D_AL with the row's PlanInOut, and IgnoreOnLate
                        // replaces D_LE with ShiftInOut. A value equal to Is_Working is kept,
                        // so the day counts as exempt on that side.
                        if (Convert.ToBoolean(drEmployee["IgnoreLateEarly"]))
                        {
                            D_AL = row[Hr_Employee_Work_Day.PlanInOut].ToString();
                            if (D_AL.Is(Is_Working))
                            {
                                D_AL = Is_Working;
                            }
                        }
                        if (Convert.ToBoolean(drEmployee["IgnoreOnLate"]))
                        {
                            D_LE = row[Hr_Employee_Work_Day.ShiftInOut].ToString();
                            if (D_LE.Is(Is_Working))
                            {
                                D_LE = Is_Working;
                            }
                        }
                    }

                    // At least one side is Is_Working. On a DayOfWork row the times are taken from
                    // the shift and the log-based calculation below is skipped. On any other day
                    // type both codes are cleared, which sends the row into the log-based
                    // calculation at the next check. For example, D_AL = Is_Working and D_LE =
                    // some leave code on a DayOfWork row take the second branch, and the block
                    // below does not run.
                    if (D_AL.Is(Is_Working) || D_LE.Is(Is_Working))
                    {
                        if (row[Hr_Employee_Work_Day.Description].ToString().Is(Hr_Workday_Type.DayOfWork))
                        {
                            decimal WS_ST_EL = Convert.ToDecimal(dr[Hr_Employee.ShiftToleranceWorkdayEarly]);
                            int WS_ST_LA = Convert.ToInt32(dr[Hr_Employee.ShiftToleranceWorkdayLate]);
                            int WS_NOX_S = Convert.ToInt32(dr[Hr_Employee.NumberOfShift]);
                            if (D_AL.Is(Is_Working) && D_LE.Is(Is_Working))
                            {
                                arr_time_new[(int)Time_Work.Agent_Time_From] = time[(int)Time_Work.Agent_Time_From];
                                arr_time_new[(int)Time_Work.Agent_Time_To] = time[(int)Time_Work.Agent_Time_To];
                                arr_time_new[(int)Time_Work.Diff_Agent_Time_From] = time[(int)Time_Work.Diff_Agent_Time_From];
                                arr_time_new[(int)Time_Work.Diff_Agent_Time_To] = time[(int)Time_Work.Diff_Agent_Time_To];
                                // When both sides are exempt, the worked value is set straight
                                // from the employee's ShiftToleranceWorkdayEarly field rather than
                                // being calculated from times.
                                W_Work = WS_ST_EL;
                                UpdateTimeWorkEmployee(dataSet, row, drvShift, dr, null, arr_time_new, W_Work, decimalPlaces, time, W_AL_F, D_AL, D_LE, PlanInOut, ServerDate, ref msg);
                            }
                            else if (D_AL.Is(Is_Working))
                            {
                                arr_time[(int)Time_Work.Agent_Time_From] = time[(int)Time_Work.Agent_Time_From];
                                arr_time[(int)Time_Work.Agent_Time_To] = time[(int)Time_Work.Agent_Time_To];
                                // When only D_AL is Is_Working, the worked value is computed from
                                // the shift's Agent_Time_From and Agent_Time_To pair. The next
                                // branch does the same with the Diff pair when only D_LE is
                                // Is_Working.
                                W_Work = Cal_WT_In_Lot(arr_time_new[(int)Time_Work.Agent_Time_From], arr_time_new[(int)Time_Work.Agent_Time_To], time[(int)Time_Work.Agent_Time_From], time[(int)Time_Work.Agent_Time_To], decimalPlaces);
                                UpdateTimeWorkEmployee(dataSet, row, drvShift, dr, null, arr_time_new, W_Work, decimalPlaces, time, W_AL_F, D_AL, D_LE, PlanInOut, ServerDate, ref msg);
                            }
                            else if (D_LE.Is(Is_Working))
                            {
                                arr_time[(int)Time_Work.Diff_Agent_Time_From] = time[(int)Time_Work.Diff_Agent_Time_From];
                                arr_time[(int)Time_Work.Diff_Agent_Time_To] = time[(int)Time_Work.Diff_Agent_Time_To];
                                W_Work = Cal_WT_In_Lot(arr_time_new[(int)Time_Work.Diff_Agent_Time_From], arr_time_new[(int)Time_Work.Diff_Agent_Time_To], time[(int)Time_Work.Diff_Agent_Time_From], time[(int)Time_Work.Diff_Agent_Time_To], decimalPlaces);
                                UpdateTimeWorkEmployee(dataSet, row, drvShift, dr, null, arr_time_new, W_Work, decimalPlaces, time, W_AL_F, D_AL, D_LE, PlanInOut, ServerDate, ref msg);
                            }
                        }
                        else
                        {
                            D_AL = string.Empty;
                            D_LE = string.Empty;
                        }
                    }

                    if (!D_AL.Is(Is_Working) && !D_LE.Is(Is_Working))
                    {
                        DateTime[] timeSourceArray;
                        string STK_MNTH_LEAVE = string.Empty, STK_MNTH_EARLY = string.Empty, STK_MNTH_HOLIDAY = string.Empty;
                        // For each listed customer, a matching D_AL code is set aside and the
                        // row's Description is changed. Both codes are then cleared, so
                        // CalculateTimeLogEmployee treats the day as having no leave. The code
                        // that was set aside is written back after the calculation.
                        if (garreriaMain.Customer == CultureInfoName.Year_Laos)
                        {
                            if (D_AL.Is(TK_Mon, TK_Mon_A, TK_Mon_M, TK_Mon_M_F))
                            {
                                STK_MNTH_HOLIDAY = D_AL;
                                row[Hr_Employee_Work_Day.Description] = Hr_Workday_Type.Holiday;
                                D_AL = string.Empty;
                                D_LE = string.Empty;
                            }
                        }
                        else if (garreriaMain.Customer == CultureInfoName.Year_BELVEVIK)
                        {
                            if (D_AL.Is(Hr_TimeType.LateSick))
                            {
                                STK_MNTH_LEAVE = D_AL;
                                row[Hr_Employee_Work_Day.Description] = Hr_Workday_Type.DayOff;
                                D_AL = string.Empty;
                                D_LE = string.Empty;
                            }

                        }
                        else if (garreriaMain.Customer == CultureInfoName.Year_Atlantic)
                        {
                            if (D_AL.Is(Hard_Leaves))
                            {
                                STK_MNTH_EARLY = Hard_Leaves;
                                row[Hr_Employee_Work_Day.Description] = Hr_Workday_Type.DayOfWork;
                                D_AL = string.Empty;
                                D_LE = string.Empty;
                            }
                        }

                        CalculateTimeLogEmployee(garreriaMain, row, dr, time, D_AL, D_LE, out timeSourceArray, ref arr_time_new, ref W_Work, decimalPlaces, ref W_L_Mon, ref W_L_Hou, ref msg);
                        // Whatever CalculateTimeLogEmployee leaves in W_L_Mon and W_L_Hou,
                        // starting from _int.MinValue, is stored as the row's monthly late and
                        // early minutes.
                        row[Hr_Employee_Work_Day.MinLate_Monthly] = W_L_Mon;
                        row[Hr_Employee_Work_Day.MinEarly_Monthly] = W_L_Hou;
                        // When both codes are still non-empty, the codes and the four computed
                        // times are written straight to the row. Otherwise UpdateTimeWorkEmployee
                        // fills the row using the time sources from the log calculation. A code
                        // set aside above always reaches this check with both codes empty, so it
                        // takes the UpdateTimeWorkEmployee path.
                        if (!D_AL.Equal(string.Empty) && !D_LE.Equal(string.Empty))
                        {
                            row[Hr_Employee_Work_Day.PlanInOut] = D_AL;
                            row[Hr_Employee_Work_Day.ShiftInOut] = D_LE;
                            row[Hr_Employee_Work_Day.Working_Day_In] = arr_time_new[(int)Time_Work.Agent_Time_From];
                            row[Hr_Employee_Work_Day.Working_Day_Out] = arr_time_new[(int)Time_Work.Agent_Time_To];
                            row[Hr_Employee_Work_Day.Shift_Day_In] = arr_time_new[(int)Time_Work.Diff_Agent_Time_From];
                            row[Hr_Employee_Work_Day.Shift_Day_Out] = arr_time_new[(int)Time_Work.Diff_Agent_Time_To];
                        }
                        else
                        {
                            UpdateTimeWorkEmployee(dataSet, row, drvShift, dr, timeSourceArray, arr_time_new, W_Work, decimalPlaces, time, W_AL_F, D_AL, D_LE, PlanInOut, ServerDate, ref msg);
                        }

                        // This writes the set-aside code into both PlanInOut and ShiftInOut, over
                        // whatever UpdateTimeWorkEmployee stored there.
                        if (garreriaMain.Customer == CultureInfoName.Year_Laos)
                        {
                            if (STK_MNTH_HOLIDAY.Is(TK_Mon, TK_Mon_A, TK_Mon_M, TK_Mon_M_F))
                            {
                                row[Hr_Employee_Work_Day.PlanInOut] = STK_MNTH_HOLIDAY;
                                row[Hr_Employee_Work_Day.ShiftInOut] = STK_MNTH_HOLIDAY;
                                row.EndEdit();
                            }
                        }
                        else if (garreriaMain.Customer == CultureInfoName.Year_BELVEVIK)
                        {
                            if (STK_MNTH_LEAVE.Is(Hr_TimeType.LateSick))
                            {
                                row[Hr_Employee_Work_Day.PlanInOut] = Hr_TimeType.LateSick;
                                row[Hr_Employee_Work_Day.ShiftInOut] = Hr_TimeType.LateSick;
                                row.EndEdit();
                            }

                        }
                        else if (garreriaMain.Customer == CultureInfoName.Year_Atlantic)
                        {
                            if (STK_MNTH_EARLY.Is(Hard_Leaves))
                            {
                                row[Hr_Employee_Work_Day.PlanInOut] = Hard_Leaves;
                                row[Hr_Employee_Work_Day.ShiftInOut] = Hard_Leaves;
                                row.EndEdit();
                            }
                        }
                    }

                    UpdateStatisticMonth(dataSet, row, drvShift);
                    // Formula columns are evaluated against voucher rows that are not marked
                    // IGNORE_TIMEKEEPING.
                    bool success = MiroRiaFormulaColumn.RunFormulaColumnRow(garreriaMain, row, dv, ref msg, decimalPlaces);

                    // Any text in msg stops the loop, including text that was already in msg when
                    // this method was called, so the caller must pass an empty msg for all rows to
                    // be processed.
                    if (!msg.Equal(string.Empty))
                    {
                        return;
                    }
                }

                // These steps run only after every row has been recomputed. Each one must succeed
                // before the next starts: validation first, then time sources, then the columns,
                // then calculateApprLackForCompanyDailyTKT.
                if (!ValidateTimeSourceForDailyTkt(tblUpdateHrTimeWork, ref msg))
                {
                    return;
                }
                if (!UpdateAllTimeSourcesDaily(tblUpdateHrTimeWork, dataSet.Tables[Hr_Voucher.TABLE_NAME], ref msg))
                {
                    return;
                }
                // Only the Year_BELVEVIK customer passes true as the last argument.
                UpdateAllColumn(tblUpdateHrTimeWork, null, dataSet.Tables[Hr_Voucher.TABLE_NAME], ref msg, (garreriaMain.Customer == CultureInfoName.Year_BELVEVIK) ? true : false);
                bool updateSuccess = calculateApprLackForCompanyDailyTKT(tblUpdateHrTimeWork, ref msg);
              
                
            }
            catch (Exception ex)
            {
                // The exception text is appended to msg, so any earlier message is kept in front
                // of it.
                msg += ex.Message;
            }
        }
    }
}
