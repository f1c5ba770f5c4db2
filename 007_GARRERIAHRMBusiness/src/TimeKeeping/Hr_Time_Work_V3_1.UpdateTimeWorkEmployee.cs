/*
 * Computes one employee's timekeeping result for one shift day and writes it into rowUpdate. Shift
 * rules come from rowShiftInfo. The method chooses which punch times to store and counts how many
 * of the four in/out slots are empty, which sets the two half-day status columns. It then derives
 * worked hours, overtime, late-in and early-out minutes and the workday value, and finally fills
 * the running late, early and absence counters. time_Of_LOT holds the scheduled start and end of a
 * first and a second segment; time_Show_Inout holds the matching punches and is changed in place.
 * Exceptions are caught and appended to msg rather than rethrown.
 */
using System;
using System.Data;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// class class chấm công cho nhân viên
    /// </summary>
    public partial class Hr_Time_Work_V3_1: ObjectBase
    {
        #region Update TimeWork

        /// <summary>
        /// Hours (work_time, reduce_time, minutes_late_in, Leave_Time) and minutes
        /// (Late_In_Minutes, Early_Out_Minutes, Overtime_Minutes) are mixed, and conversions
        /// between them multiply or divide by 60. Arrays are passed by reference, so any changes
        /// made to time_Show_Inout here are visible to the caller. A slot equal to Day_Work is
        /// treated throughout as "no punch". The caller must read msg afterwards to learn whether
        /// processing failed.
        /// </summary>
        public static void UpdateTimeWorkEmployee(DataSet dataSet, DataRow rowUpdate, DataRow rowShiftInfo,
           DateTime[] all_timecheck, DateTime[] time_Show_Inout,
           decimal work_time, decimal break_time_inLot, DateTime[] time_Of_LOT,
           decimal reduce_time, string leave_reason_id_1, string leave_reason_id_2,
           string leave_reason_other, DateTime dateTimeServer ,ref string msg)
        {
            // over_time_lot and over_time_in are set only inside branches. late_early_minutes is
            // used only by the reduce_time forgiveness step near the end.
            decimal over_time_out = 0m, over_time_lot = 0m,
                over_time_in = 0m, late_early_minutes = 0m;
            try
            {
                // A deleted DataRow cannot be read through its current version, so deleted rows
                // are skipped and left untouched.
                if (rowUpdate.RowState != DataRowState.Deleted)
                {
                    // The Convert calls on shift settings throw if a column holds DBNull. The
                    // outer catch then turns that into a msg entry and leaves the row partly
                    // updated.
                    int late_in = Convert.ToInt32(rowShiftInfo["Late_In"]);
                    int overtimes_out = Convert.ToInt32(rowShiftInfo["Overtimes_Out"]);
                    decimal rounding = Convert.ToDecimal(rowShiftInfo["Rounding"]);
                    bool is_not_compulsory = Convert.ToBoolean(rowShiftInfo["Is_Not_Compulsory"]);
                    bool is_over_time = Convert.ToBoolean(rowShiftInfo["Is_Over_Time"]);
                    bool is_commit_practice = Convert.ToBoolean(rowShiftInfo["Is_Commit_Practice"]);
                    bool is_only_one_timecheck = Convert.ToBoolean(rowShiftInfo["Is_Only_One_Timecheck"]);
                    bool is_add_holiday_or_dayoff_to_worktime = Convert.ToBoolean(rowShiftInfo["Is_Have_Off_Timekeeping"]);
                    bool is_lot = Convert.ToBoolean(rowShiftInfo["Is_LOT"]);
                    bool is_AddTimeKeeping_LOT = Convert.ToBoolean(rowShiftInfo["Is_AddTimeKeeping_LOT"]);
                    // minutes_late_in is compared with work_time, which is in hours, so it serves
                    // as the shift's expected hours. Most later checks use minutes_late_in -
                    // reduce_time as the target.
                    decimal minutes_late_in = Convert.ToDecimal(rowShiftInfo["Minutes_Late_In"]);
                    // workdayOfLot decides whether the day is handled as a day off, a holiday or a
                    // normal working day. This affects the status text and whether worked time
                    // becomes overtime.
                    string workdayOfLot = rowUpdate["Workday_Off_Chk"].ToString();
                    // When the other leave reason is one that CheckIsPriorityAndOvrride accepts,
                    // the reduction is moved into minutes_late_in and reduce_time becomes zero.
                    // Expressions of the form minutes_late_in - reduce_time keep the same value.
                    // All later branches guarded by reduce_time > 0 are then skipped.
                    if (!string.Equals(leave_reason_other, string.Empty))
                    {
                        if (CheckIsPriorityAndOvrride(dataSet, leave_reason_other))
                        {
                            minutes_late_in = minutes_late_in - reduce_time;
                            reduce_time = decimal.Zero;
                        }
                    }

                    // The default status for a missing punch is "lack of timecheck" and for no
                    // punches is "absent". The checks below can replace both.
                    over_time_out = decimal.Zero;
                    string text_Is_Working = Check_Lack_Timecheck;
                    string text_Not_Working = Check_Absent;
                    // GetUpperBound(0) - 1 is index 2 for a four-element array, which is the
                    // second segment start. If that time is still after the server time, the shift
                    // is not over yet and a missing punch is reported as not finished instead of
                    // lacking.
                    if (time_Of_LOT[time_Of_LOT.GetUpperBound(0) - 1].CompareTo(dateTimeServer)>0)
                    {
                        text_Is_Working = Check_Not_Finished;
                    }
                    // The order of these checks gives the priority. A day-off flag in
                    // Workday_Off_Chk wins over holiday, and both win over Workday_Type; otherwise
                    // the text stays absent.
                    if (string.Equals(workdayOfLot, Hr_Workday_Type.DayOff))
                    {
                        text_Not_Working = Check_Day_Off;
                    }
                    else if (string.Equals(workdayOfLot, Hr_Workday_Type.Holiday))
                    {
                        text_Not_Working = Check_Holiday;
                    }
                    else if (string.Equals(rowUpdate["Workday_Type"].ToString(), Check_Day_Off))
                    {
                        text_Not_Working = Check_Day_Off;
                    }
                    // The other leave reason and the break length are stored whether or not any
                    // punches exist.
                    rowUpdate["Leave_Reason_ID_3"] = leave_reason_other;
                    rowUpdate["Break_Time_InLOT"] = break_time_inLot;
                    // This applies on days where holidays or days off are added to work time and
                    // at least two punches exist. The stored punches are then rebuilt from the
                    // schedule instead of the real times.
                    if (is_add_holiday_or_dayoff_to_worktime && all_timecheck != null &&
                        all_timecheck.GetUpperBound(0)+1 >= 2)
                    {
                        // If the first out-punch falls after the empty marker and no later than
                        // the first segment start, all three leading slots are replaced by
                        // scheduled boundaries. work_time is then recomputed across both segments.
                        if (time_Show_Inout[1].CompareTo(Day_Work) > 0 &&
                            time_Show_Inout[1].CompareTo(time_Of_LOT[0]) <= 0)
                        {
                            time_Show_Inout[0] = time_Of_LOT[2];
                            time_Show_Inout[1] = time_Of_LOT[0];
                            time_Show_Inout[2] = time_Of_LOT[1];
                            rowUpdate["Time_Check_01"] = time_Show_Inout[0];
                            rowUpdate["Time_Check_02"] = time_Show_Inout[1];
                            rowUpdate["Time_Check_03"] = time_Show_Inout[2];
                            // Slot 3 is written back unchanged, so only the first three slots take
                            // scheduled values.
                            rowUpdate["Time_Check_04"] = time_Show_Inout[3];
                            work_time = Cal_Work_Time(time_Show_Inout[1], time_Show_Inout[2],
                                time_Of_LOT[0], time_Of_LOT[1],
                                time_Of_LOT[2], time_Of_LOT[3]);
                        }
                        else
                        {
                            // Otherwise only the second pair of columns is filled. Columns 01 and
                            // 02 are set to the empty marker, and work_time is recomputed for the
                            // first segment only through Cal_WT_In_Lot.
                            time_Show_Inout[0] = time_Of_LOT[1];
                            rowUpdate["Time_Check_01"] = Day_Work;
                            rowUpdate["Time_Check_02"] = Day_Work;
                            rowUpdate["Time_Check_03"] = time_Show_Inout[1];
                            rowUpdate["Time_Check_04"] = time_Of_LOT[0];
                            work_time = Cal_WT_In_Lot(time_Show_Inout[1], time_Show_Inout[2],
                                time_Of_LOT[0], time_Of_LOT[1], 
                                Round_Digits);
                        }
                    }
                    else if (is_only_one_timecheck && all_timecheck != null &&
                        all_timecheck.GetUpperBound(0)+1 == 1)
                    {
                        rowUpdate["Time_Check_01"] = all_timecheck[0];
                        rowUpdate["Time_Check_02"] = time_Show_Inout[1];
                        rowUpdate["Time_Check_03"] = time_Show_Inout[2];
                        rowUpdate["Time_Check_04"] = time_Show_Inout[3];
                        time_Show_Inout[0] = all_timecheck[0];
                    }
                    else
                    {
                        // The normal path stores the four punches exactly as supplied.
                        rowUpdate["Time_Check_01"] = time_Show_Inout[0];
                        rowUpdate["Time_Check_02"] = time_Show_Inout[1];
                        rowUpdate["Time_Check_03"] = time_Show_Inout[2];
                        rowUpdate["Time_Check_04"] = time_Show_Inout[3];
                    }
                    // dtm_Show is a copy whose in-punches are moved forward to the scheduled start
                    // and out-punches moved back to the scheduled end. It is used only for the
                    // status classification. The late and early minute calculations below still
                    // use the unclipped time_Show_Inout.
                    DateTime[] dtm_Show = new DateTime[4];
                    dtm_Show[0] = time_Show_Inout[0];
                    dtm_Show[1] = time_Show_Inout[1];
                    dtm_Show[2] = time_Show_Inout[2];
                    dtm_Show[3] = time_Show_Inout[3];
                    // An in-punch before the start becomes the start. For example, 07:40 against a
                    // 08:00 start becomes 08:00. Empty slots are excluded by the Day_Work check.
                    if (time_Show_Inout[0].CompareTo(Day_Work) > 0 &&
                        time_Show_Inout[0].CompareTo(time_Of_LOT[0]) < 0)
                    {
                        dtm_Show[0] = time_Of_LOT[0];
                    }
                    if (time_Show_Inout[1].CompareTo(time_Of_LOT[1]) > 0)
                    {
                        dtm_Show[1] = time_Of_LOT[1];
                    }
                    if (time_Show_Inout[2].CompareTo(Day_Work) > 0 &&
                        time_Show_Inout[2].CompareTo(time_Of_LOT[2]) < 0)
                    {
                        dtm_Show[2] = time_Of_LOT[2];
                    }
                    if (time_Show_Inout[3].CompareTo(time_Of_LOT[3]) > 0)
                    {
                        dtm_Show[3] = time_Of_LOT[3];
                    }
                    // char_Count starts at 4 and drops by one for each slot that holds a punch, so
                    // it ends up as the number of empty slots. Example: punches in slots 0, 1 and
                    // 2 only give char_Count 1.
                    int char_Count = 4;
                    for (int j = 0; j < 4; j += 1)
                    {
                        if (dtm_Show[j].CompareTo(Day_Work) != 0)
                        {
                            char_Count -= 1;
                        }
                    }
                    // All four punches are present. The result depends only on whether any time
                    // was worked: none gives the empty mark on both halves, any gives working on
                    // both.
                    if (char_Count == 0)
                    {
                        if (work_time == decimal.Zero)
                        {
                            rowUpdate["Check_Hand"] = Check_Empty;
                            rowUpdate["Check"] = Check_Empty;
                        }
                        else
                        {
                            rowUpdate["Check_Hand"] = Is_Working;
                            rowUpdate["Check"] = Is_Working;
                        }
                    }
                    else if (char_Count == 1)
                    {
                        if (dtm_Show[0].CompareTo(Day_Work) != 0 &&
                            dtm_Show[1].CompareTo(Day_Work) != 0)
                        {
                            rowUpdate["Check_Hand"] = Is_Working;
                            rowUpdate["Check"] = text_Is_Working;
                        }
                        else
                        {
                            rowUpdate["Check_Hand"] = text_Is_Working;
                            rowUpdate["Check"] = Is_Working;
                        }
                    }
                    else if (char_Count == 2)
                    {
                        if (dtm_Show[0].CompareTo(Day_Work) != 0 &&
                            dtm_Show[1].CompareTo(Day_Work) != 0)
                        {
                            rowUpdate["Check_Hand"] = Is_Working;
                            rowUpdate["Check"] = text_Not_Working;
                            if ((time_Of_LOT[2].CompareTo(Day_Work) != 0) &&
                                (dateTimeServer.CompareTo(time_Of_LOT[2]) < 0))
                            {
                                rowUpdate["Check"] = Check_Waiting;
                            }
                        }
                        else if (dtm_Show[2].CompareTo(Day_Work) != 0 &&
                            dtm_Show[3].CompareTo(Day_Work) != 0)
                        {
                            rowUpdate["Check_Hand"] = text_Not_Working;
                            rowUpdate["Check"] = Is_Working;
                        }
                        else if (is_not_compulsory)
                        {
                            rowUpdate["Check_Hand"] = text_Is_Working;
                            rowUpdate["Check"] = text_Is_Working;
                        }
                        else if (work_time > decimal.Zero)
                        {
                            rowUpdate["Check_Hand"] = Is_Working;
                            rowUpdate["Check"] = Is_Working;
                        }
                        else
                        {
                            rowUpdate["Check_Hand"] = text_Is_Working;
                            rowUpdate["Check"] = text_Is_Working;
                        }
                    }
                    else if (char_Count == 3)
                    {
                        work_time = decimal.Zero;
                        if (dtm_Show[0].CompareTo(Day_Work) != 0 ||
                            dtm_Show[1].CompareTo(Day_Work) != 0)
                        {
                            rowUpdate["Check_Hand"] = text_Is_Working;
                            rowUpdate["Check"] = text_Not_Working;
                            // As in the two-empty case, the second half shows waiting if its set
                            // start is still in the future.
                            if ((time_Of_LOT[2].CompareTo(Day_Work) != 0) &&
                                (dateTimeServer.CompareTo(time_Of_LOT[2]) < 0))
                            {
                                rowUpdate["Check"] = Check_Waiting;
                            }
                        }
                        else
                        {
                            rowUpdate["Check_Hand"] = text_Not_Working;
                            rowUpdate["Check"] = text_Is_Working;
                        }
                    }
                    else
                    {
                        work_time = decimal.Zero;
                        if (string.Equals(text_Not_Working, Check_Absent))
                        {
                            // Before the first segment starts, both halves show waiting. Between
                            // the first start and a set second start, only the second half shows
                            // waiting. After that, both halves are absent.
                            if (dateTimeServer.CompareTo(time_Of_LOT[0]) < 0)
                            {
                                rowUpdate["Check_Hand"] = Check_Waiting;
                                rowUpdate["Check"] = Check_Waiting;
                            }
                            else if ((time_Of_LOT[2].CompareTo(Day_Work) != 0) &&
                                (dateTimeServer.CompareTo(time_Of_LOT[2]) < 0))
                            {
                                rowUpdate["Check_Hand"] = text_Not_Working;
                                rowUpdate["Check"] = Check_Waiting;
                            }
                            else
                            {
                                rowUpdate["Check_Hand"] = text_Not_Working;
                                rowUpdate["Check"] = text_Not_Working;
                            }
                        }
                        else
                        {
                            rowUpdate["Check_Hand"] = text_Not_Working;
                            rowUpdate["Check"] = text_Not_Working;
                        }
                    }
                    // Check_Sat (normal hours) and Is_Act (overtime hours) are reset before being
                    // recalculated. This means a zero-work day ends with both at zero.
                    rowUpdate["Check_Sat"] = 0;
                    rowUpdate["Is_Act"] = 0;
                    // A negative result from the work-time helpers is treated as no work.
                    if (work_time < decimal.Zero)
                    {
                        work_time = decimal.Zero;
                    }
                    if (work_time > decimal.Zero)
                    {
                        // These step settings drive overtime rounding. Minutes below
                        // number_hour_of_step are ignored. value_of_step_max is the step size in
                        // minutes, and number_step is the leftover needed to round up to the next
                        // step.
                        bool is_Priority_Or_OverRide = Convert.ToBoolean(rowShiftInfo["Is_Priority_Or_OverRide"]); 
                        bool is_allow_count_step_work = Convert.ToBoolean(rowShiftInfo["Is_Allow_Count_Step_Work"]);
                        short number_hour_of_step = Convert.ToInt16(rowShiftInfo["Number_Hour_Of_Step"]);
                        short number_step = Convert.ToInt16(rowShiftInfo["Number_Step"]);
                        decimal value_of_step_max = Convert.ToDecimal(rowShiftInfo["Value_Of_Step_Max"]);
                        decimal total_value_of_step_max = Convert.ToDecimal(rowShiftInfo["Total_Value_Of_Step_Max"]);
                        decimal wd_day_standard = Convert.ToDecimal(rowShiftInfo["Working_Day_Standard"]);
                        decimal number_minus = Convert.ToDecimal(rowShiftInfo["number_minus"]);
                        decimal number_plus = Convert.ToDecimal(rowShiftInfo["liehyfhsd"]);

                        // Near-complete days are snapped up to the target. Example: target 8,
                        // rounding 10 minutes (about 0.167 h), work_time 7.9. Since 8 <= 7.9 +
                        // 0.167, work_time becomes 8. A work_time of 7.5 is left unchanged.
                        if (work_time < (minutes_late_in - reduce_time))
                        {
                            if ((minutes_late_in - reduce_time) <= (work_time + (rounding / 60)))
                            {
                                work_time = minutes_late_in - reduce_time;
                            }
                        }
                        // With a reduction in force, normal hours are capped at the reduced
                        // target, and the surplus is handled as overtime in the override branch.
                        // Without a reduction, all worked hours count as normal here.
                        if (reduce_time > decimal.Zero && work_time > (minutes_late_in - reduce_time))
                        {
                            rowUpdate["Check_Sat"] = minutes_late_in - reduce_time;
                        }
                        else
                        {
                            rowUpdate["Check_Sat"] = work_time;
                        }
                        // leave_time is added to worked time when deciding whether a late arrival
                        // or early leave is flagged. A short day covered by leave is therefore not
                        // marked late.
                        decimal leave_time = Convert.ToDecimal(rowUpdate["Leave_Time"]);
                        decimal real_time;
                        // Late and early minutes are measured only on ordinary working days and
                        // only when is_commit_practice is off. Other days go to the else branch,
                        // which records first-segment overtime instead.
                        if (work_time > decimal.Zero && !is_commit_practice &&
                            !string.Equals(workdayOfLot, Hr_Workday_Type.DayOff) &&
                            !string.Equals(workdayOfLot, Hr_Workday_Type.Holiday))
                        {
                            rowUpdate["Early_In_Minutes"] = 0;
                            rowUpdate["Late_In_Minutes"] = 0;
                            rowUpdate["Is_Late_In"] = 0;
                            if (time_Show_Inout[0].CompareTo(Day_Work) != 0)
                            {
                                int late_first;
                                int late_second = 0;
                                // The baseline is the first segment start. A negative late_in
                                // moves it earlier. Example: late_in -5 with a 08:00 start gives a
                                // 07:55 baseline, so a 08:10 arrival counts as 15 minutes late.
                                late_first = Get_Total_Minutes(time_Show_Inout[0] -
                                    (late_in >= 0 ? time_Of_LOT[0] : time_Of_LOT[0].AddMinutes(late_in)));
                                // For a two-segment shift, lateness after the break is added to
                                // morning lateness only when both are positive. An early return
                                // from the break does not reduce morning lateness.
                                if (is_lot)
                                {
                                    if (time_Show_Inout[2].CompareTo(Day_Work) != 0)
                                    {
                                        late_second = Get_Total_Minutes(time_Show_Inout[2] -
                                            (late_in >= 0 ? time_Of_LOT[2] : time_Of_LOT[2].AddMinutes(late_in)));
                                    }
                                    if (late_first > 0 && late_second > 0)
                                    {
                                        late_first += late_second;
                                    }
                                }
                                if (late_first > 0)
                                {
                                    rowUpdate["Late_In_Minutes"] = late_first;
                                    // The late flag needs lateness beyond the late_in tolerance.
                                    // With a non-negative tolerance the flag is also set only when
                                    // worked plus leave hours still fall short of the target. With
                                    // a negative tolerance any lateness over it is flagged.
                                    if (late_first > late_in)
                                    {
                                        if (late_in >= 0)
                                        {
                                            if (work_time + leave_time < minutes_late_in - reduce_time)
                                            {
                                                rowUpdate["Is_Late_In"] = 1;
                                            }
                                        }
                                        else
                                        {
                                            rowUpdate["Is_Late_In"] = 1;
                                        }
                                    }
                                }
                                else if (late_second > 0)
                                {
                                    rowUpdate["Late_In_Minutes"] = late_second;
                                    if (late_second > late_in)
                                    {
                                        if (late_in >= 0)
                                        {
                                            if (work_time + leave_time < minutes_late_in - reduce_time)
                                            {
                                                rowUpdate["Is_Late_In"] = 1;
                                            }
                                        }
                                        else
                                        {
                                            rowUpdate["Is_Late_In"] = 1;
                                        }
                                    }
                                }
                                // A negative difference means arrival before the baseline. Its
                                // size is kept as early-in minutes, which the override branch can
                                // turn into overtime.
                                if (late_first < 0)
                                {
                                    rowUpdate["Early_In_Minutes"] = -late_first;
                                }
                            }
                            else if (time_Show_Inout[2].CompareTo(Day_Work) != 0)
                            {
                                int late_afternoon;
                                // With a leave reason that CheckIsLeave accepts for the first
                                // half, only the lateness after the break is counted.
                                if (!string.Equals(leave_reason_id_1, string.Empty) &&
                                    CheckIsLeave(dataSet, leave_reason_id_1))
                                {
                                    late_afternoon = Get_Total_Minutes(time_Show_Inout[2] -
                                        (late_in >= 0 ? time_Of_LOT[2] : time_Of_LOT[2].AddMinutes(late_in)));
                                }
                                else if (time_Show_Inout[2].CompareTo(time_Of_LOT[2]) > 0)
                                {
                                    late_afternoon = Get_Total_Minutes(time_Of_LOT[1] - time_Of_LOT[0]) +
                                        Get_Total_Minutes(time_Show_Inout[2] -
                                        (late_in >= 0 ? time_Of_LOT[2] : time_Of_LOT[2].AddMinutes(late_in)));
                                }
                                else
                                {
                                    // An arrival at or before the second start still counts the
                                    // whole first segment, measured from the tolerance-adjusted
                                    // start, as late.
                                    late_afternoon = Get_Total_Minutes(time_Of_LOT[1] -
                                        (late_in >= 0 ? time_Of_LOT[0] : time_Of_LOT[0].AddMinutes(late_in)));
                                }
                                if (late_afternoon > 0)
                                {
                                    rowUpdate["Late_In_Minutes"] = late_afternoon;
                                    if (late_afternoon > late_in)
                                    {
                                        rowUpdate["Is_Late_In"] = 1;
                                    }
                                }
                                else
                                {
                                    rowUpdate["Early_In_Minutes"] = -late_afternoon;
                                }
                            }
                            // Out-side fields are reset before being recalculated from the last
                            // punch. With no out-punch at all they stay zero.
                            rowUpdate["Overtime_Minutes"] = 0;
                            rowUpdate["Early_Out_Minutes"] = 0;
                            rowUpdate["Is_Overtimes_Out"] = 0;
                            if (time_Show_Inout[3].CompareTo(Day_Work) != 0)
                            {
                                int out_last;
                                int out_first = 0;
                                int over_minutes = 0;
                                int early_minutes = 0;
                                // The baseline is the second segment end. A negative overtimes_out
                                // moves it later; for example, -10 turns 17:00 into 17:10. A
                                // positive result is minutes stayed after the baseline, and a
                                // negative one is minutes left early.
                                out_last = Get_Total_Minutes(time_Show_Inout[3] -
                                    (overtimes_out >= 0 ? time_Of_LOT[3] : time_Of_LOT[3].AddMinutes(-overtimes_out)));
                                // Staying late counts as overtime only from number_hour_of_step
                                // minutes up. Example: with a step of 30, staying 20 minutes
                                // records nothing.
                                if (out_last >= number_hour_of_step)
                                {
                                    over_minutes = out_last;
                                }
                                else if (out_last < 0)
                                {
                                    early_minutes = out_last;
                                }
                                // For a two-segment shift, leaving the first segment late or early
                                // is added to the same totals by the same threshold rule.
                                if (is_lot)
                                {
                                    if (time_Show_Inout[1].CompareTo(Day_Work) != 0)
                                    {
                                        out_first = Get_Total_Minutes(time_Show_Inout[1] -
                                            (overtimes_out >= 0 ? time_Of_LOT[1] : time_Of_LOT[1].AddMinutes(-overtimes_out)));
                                    }
                                    if (out_first >= number_hour_of_step)
                                    {
                                        over_minutes += out_first;
                                    }
                                    else if (out_first < 0)
                                    {
                                        early_minutes += out_first;
                                    }
                                }
                                if (over_minutes >= 0)
                                {
                                    rowUpdate["Overtime_Minutes"] = over_minutes;
                                }
                                if (early_minutes < 0)
                                {
                                    rowUpdate["Early_Out_Minutes"] = -early_minutes;
                                    // The early-out flag mirrors the late flag. It needs an early
                                    // leave beyond the overtimes_out tolerance, and with a
                                    // non-negative tolerance also a shortfall of worked plus leave
                                    // hours against the target.
                                    if (-early_minutes > overtimes_out)
                                    {
                                        if (overtimes_out >= 0)
                                        {
                                            if (work_time + leave_time < minutes_late_in - reduce_time)
                                            {
                                                rowUpdate["Is_Overtimes_Out"] = 1;
                                            }
                                        }
                                        else
                                        {
                                            rowUpdate["Is_Overtimes_Out"] = 1;
                                        }
                                    }
                                }
                            }
                            else if (time_Show_Inout[1].CompareTo(Day_Work) != 0)
                            {
                                int out_morning;
                                if (!string.Equals(leave_reason_id_2, string.Empty) &&
                                    CheckIsLeave(dataSet, leave_reason_id_2))
                                {
                                    out_morning = Get_Total_Minutes(time_Show_Inout[1] -
                                        (overtimes_out >= 0 ? time_Of_LOT[1] : time_Of_LOT[1].AddMinutes(-overtimes_out)));
                                }
                                else if (time_Show_Inout[1].CompareTo(time_Of_LOT[1]) < 0)
                                {
                                    // time_Of_LOT[2] - time_Of_LOT[3] is the negative length of
                                    // the second segment. Example: 13:00-17:00 gives -240. Leaving
                                    // at 11:30 against a 12:00 end adds -30, so Early_Out_Minutes
                                    // becomes 270.
                                    out_morning = Get_Total_Minutes(time_Of_LOT[2] - time_Of_LOT[3]) +
                                        Get_Total_Minutes(time_Show_Inout[1] -
                                        (overtimes_out >= 0 ? time_Of_LOT[1] : time_Of_LOT[1].AddMinutes(-overtimes_out)));
                                }
                                else
                                {
                                    // Leaving at or after the first segment end still counts the
                                    // whole second segment as an early leave.
                                    out_morning = Get_Total_Minutes(time_Of_LOT[2] -
                                        (overtimes_out >= 0 ? time_Of_LOT[3] : time_Of_LOT[3].AddMinutes(-overtimes_out)));
                                }
                                if (out_morning < 0)
                                {
                                    rowUpdate["Early_Out_Minutes"] = -out_morning;
                                    if (-out_morning > overtimes_out)
                                    {
                                        rowUpdate["Is_Overtimes_Out"] = 1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Days off, holidays and committed-practice shifts record no late or
                            // early values. Only overtime after the first segment end of a
                            // two-segment shift is kept.
                            rowUpdate["Early_In_Minutes"] = 0;
                            rowUpdate["Late_In_Minutes"] = 0;
                            rowUpdate["Is_Late_In"] = 0;
                            rowUpdate["Overtime_Minutes"] = 0;
                            rowUpdate["Early_Out_Minutes"] = 0;
                            rowUpdate["Is_Overtimes_Out"] = 0;
                            over_time_lot = decimal.Zero;
                            if (is_lot && time_Show_Inout[1].CompareTo(Day_Work) != 0)
                            {
                                over_time_lot = Get_Total_Minutes(time_Show_Inout[1] -
                                    (overtimes_out >= 0 ? time_Of_LOT[1] : time_Of_LOT[1].AddMinutes(-overtimes_out)));
                            }
                            if (over_time_lot >= decimal.Zero)
                            {
                                rowUpdate["Overtime_Minutes"] = over_time_lot;
                            }
                        }
                        // On a day off or holiday no normal hours are counted. All worked time
                        // plus any recorded overtime minutes is converted into overtime hours in
                        // Is_Act. This happens only when no second-half leave reason is set.
                        if (string.Equals(workdayOfLot, Hr_Workday_Type.DayOff) ||
                            string.Equals(workdayOfLot, Hr_Workday_Type.Holiday))
                        {
                            rowUpdate["Check_Sat"] = 0;
                            over_time_out = decimal.Zero;
                            if (string.Equals(leave_reason_id_2, string.Empty))
                            {
                                decimal over_minutes = Convert.ToDecimal(rowUpdate["Overtime_Minutes"]);
                                if (reduce_time > decimal.Zero && work_time > (minutes_late_in - reduce_time))
                                {
                                    // Together with the next line this adds worked minutes to the
                                    // overtime minutes. Traced through both cases, the total added
                                    // is work_time * 60: the surplus plus the reduced target, or
                                    // the whole of work_time.
                                    over_minutes = over_minutes + (work_time - (minutes_late_in - reduce_time)) * 60;
                                }
                                over_minutes = over_minutes + (reduce_time > decimal.Zero && work_time > (minutes_late_in - reduce_time) ? (minutes_late_in - reduce_time) : work_time) * 60;
                                // Step rounding: whole steps are kept and a remainder of at least
                                // number_step rounds up. Example: step 30, number_step 10, 95
                                // minutes gives remainder 5, so 90 minutes = 1.5 h. 100 minutes
                                // gives remainder 10, so 120 minutes = 2.0 h. A zero step size is
                                // replaced by 1 so the division cannot fail.
                                if (over_minutes >= number_hour_of_step)
                                {
                                    if (value_of_step_max == decimal.Zero)
                                    {
                                        value_of_step_max = decimal.One;
                                    }
                                    if (over_minutes % value_of_step_max >= number_step)
                                    {
                                        over_time_out = Functions.Round((Math.Floor(over_minutes / value_of_step_max) + decimal.One) * value_of_step_max / 60, Round_Digits);
                                    }
                                    else
                                    {
                                        over_time_out = Functions.Round(Math.Floor(over_minutes / value_of_step_max) * value_of_step_max / 60, Round_Digits);
                                    }
                                }
                                else
                                {
                                    over_time_out = decimal.Zero;
                                }
                            }
                            rowUpdate["Is_Act"] = over_time_out;
                        }
                        else if (is_Priority_Or_OverRide)
                        {
                            over_time_out = decimal.Zero;
                            if (string.Equals(leave_reason_id_2, string.Empty))
                            {
                                decimal over_minutes = Convert.ToDecimal(rowUpdate["Overtime_Minutes"]);
                                if (reduce_time > decimal.Zero && work_time > (minutes_late_in - reduce_time))
                                {
                                    over_minutes = over_minutes + (work_time - (minutes_late_in - reduce_time)) * 60;
                                }
                                if (over_minutes >= number_hour_of_step)
                                {
                                    if (value_of_step_max == decimal.Zero)
                                    {
                                        value_of_step_max = decimal.One;
                                    }
                                    if (over_minutes % value_of_step_max >= number_step)
                                    {
                                        over_time_out = Functions.Round((Math.Floor(over_minutes / value_of_step_max) + decimal.One) * value_of_step_max / 60, Round_Digits);
                                    }
                                    else
                                    {
                                        over_time_out = Functions.Round(Math.Floor(over_minutes / value_of_step_max) * value_of_step_max / 60, Round_Digits);
                                    }
                                }
                                else
                                {
                                    over_time_out = decimal.Zero;
                                }
                            }
                            over_time_in = decimal.Zero;
                            // Early arrival becomes extra overtime when step counting is allowed
                            // and no first-half leave reason is given. It uses the same threshold
                            // and step rounding, and the result is added to after-shift overtime
                            // in Is_Act.
                            if (is_allow_count_step_work && string.Equals(leave_reason_id_1, string.Empty))
                            {
                                decimal early_in_minutes = Convert.ToDecimal(rowUpdate["Early_In_Minutes"]);
                                if (early_in_minutes >= number_hour_of_step)
                                {
                                    if (value_of_step_max == decimal.Zero)
                                    {
                                        value_of_step_max = decimal.One;
                                    }
                                    if (early_in_minutes % value_of_step_max >= number_step)
                                    {
                                        over_time_in = Functions.Round((Math.Floor(early_in_minutes / value_of_step_max) + decimal.One) * value_of_step_max / 60, Round_Digits);
                                    }
                                    else
                                    {
                                        over_time_in = Functions.Round(Math.Floor(early_in_minutes / value_of_step_max) * value_of_step_max / 60, Round_Digits);
                                    }
                                }
                                else
                                {
                                    over_time_in = decimal.Zero;
                                }
                            }
                            rowUpdate["Is_Act"] = over_time_out + over_time_in;
                        }
                        // Total_Time is normal hours plus overtime hours, read back from the row
                        // so that every branch above is reflected.
                        rowUpdate["Total_Time"] = Convert.ToDecimal(rowUpdate["Check_Sat"]) + Convert.ToDecimal(rowUpdate["Is_Act"]);
                        // real_time is worked hours plus leave, capped at the target. Lack_Time is
                        // the shortfall. Example: target 8, work 6.5, leave 1 gives real_time 7.5
                        // and Lack_Time 0.5; worked plus leave of 9 gives 0.
                        real_time = work_time + Convert.ToDecimal(rowUpdate["Leave_Time"]);
                        if (real_time >= (minutes_late_in - reduce_time))
                        {
                            real_time = minutes_late_in - reduce_time;
                        }
                        rowUpdate["Lack_Time"] = (minutes_late_in - reduce_time) - real_time;
                        // When both tier thresholds and a target are set, Work_Day_Chk takes one
                        // of the two fixed values instead of a ratio. The tier boundaries are
                        // checked in a different order depending on whether number_minus is
                        // smaller than number_plus. Values outside both tiers give 0.
                        if (total_value_of_step_max > decimal.Zero && wd_day_standard > decimal.Zero &&
                            minutes_late_in > decimal.Zero)
                        {
                            if (number_minus < number_plus)
                            {
                                // Example with number_minus 0.5, number_plus 1, tiers 4 and 7,
                                // target 8: real_time 5 gives 0.5, real_time 7.5 gives 1, and
                                // real_time 3 gives 0.
                                if (real_time >= total_value_of_step_max && real_time < wd_day_standard)
                                {
                                    rowUpdate["Work_Day_Chk"] = number_minus;
                                }
                                else if (real_time >= wd_day_standard && real_time <= (minutes_late_in - reduce_time))
                                {
                                    rowUpdate["Work_Day_Chk"] = number_plus;
                                }
                                else
                                {
                                    rowUpdate["Work_Day_Chk"] = 0;
                                }
                            }
                            else
                            {
                                if (real_time >= wd_day_standard && real_time < minutes_late_in)
                                {
                                    rowUpdate["Work_Day_Chk"] = number_plus;
                                }
                                else if (real_time >= total_value_of_step_max && real_time < (wd_day_standard - reduce_time))
                                {
                                    rowUpdate["Work_Day_Chk"] = number_minus;
                                }
                                else
                                {
                                    rowUpdate["Work_Day_Chk"] = 0;
                                }
                            }
                        }
                        else if ((minutes_late_in - reduce_time) > decimal.Zero)
                        {
                            rowUpdate["Work_Day_Chk"] = Functions.Round(real_time / (minutes_late_in - reduce_time), Round_Digits);
                        }
                        // Detailed overtime breakdown runs last, after every field it may read
                        // from rowUpdate has been set.
                        Cal_Over_Time_Detail(dataSet, rowUpdate, all_timecheck, is_only_one_timecheck, is_lot,
                            number_hour_of_step, number_step, value_of_step_max);
                    }
                    else
                    {
                        // With no worked time, totals and workday are zeroed. Each of the five
                        // overtime step columns is written only when it is not already zero.
                        rowUpdate["Total_Time"] = 0;
                        rowUpdate["Lack_Time"] = 0;
                        rowUpdate["Work_Day_Chk"] = 0;
                        for (int step = 1; step <= 5; step += 1)
                        {
                            if (Convert.ToDecimal(rowUpdate["Over_Time_Step_" + step.ToString()]) != decimal.Zero)
                            {
                                rowUpdate["Over_Time_Step_" + step.ToString()] = 0;
                            }
                        }
                        // Late and early values are still filled on a zero-work day while the
                        // shift end is in the future, or when is_AddTimeKeeping_LOT is on. This
                        // lets a partial day in progress show lateness.
                        if (work_time == decimal.Zero &&
                            (time_Of_LOT[3].CompareTo(dateTimeServer) > 0 || is_AddTimeKeeping_LOT))
                        {
                            rowUpdate["Early_In_Minutes"] = 0;
                            rowUpdate["Late_In_Minutes"] = 0;
                            rowUpdate["Is_Late_In"] = 0;
                            if (time_Show_Inout[0].CompareTo(Day_Work) != 0)
                            {
                                // Here only the first segment start is used. Unlike the worked-day
                                // branch, any positive difference above late_in is flagged,
                                // without the shortfall check.
                                int late_first = Get_Total_Minutes(time_Show_Inout[0] -
                                    (late_in >= 0 ? time_Of_LOT[0] : time_Of_LOT[0].AddMinutes(late_in)));
                                if (late_first > 0)
                                {
                                    rowUpdate["Late_In_Minutes"] = late_first;
                                    if (late_first > late_in)
                                    {
                                        rowUpdate["Is_Late_In"] = 1;
                                    }
                                }
                                else
                                {
                                    rowUpdate["Early_In_Minutes"] = -late_first;
                                }
                            }
                            else if (time_Show_Inout[2].CompareTo(Day_Work) != 0)
                            {
                                int late_afternoon;
                                if (!string.Equals(leave_reason_id_1, string.Empty) &&
                                    CheckIsLeave(dataSet, leave_reason_id_1))
                                {
                                    late_afternoon = Get_Total_Minutes(time_Show_Inout[2] -
                                        (late_in >= 0 ? time_Of_LOT[2] : time_Of_LOT[2].AddMinutes(late_in)));
                                }
                                else if (time_Show_Inout[2].CompareTo(time_Of_LOT[2]) > 0)
                                {
                                    late_afternoon = Get_Total_Minutes(time_Of_LOT[1] - time_Of_LOT[0]) +
                                        Get_Total_Minutes(time_Show_Inout[2] -
                                        (late_in >= 0 ? time_Of_LOT[2] : time_Of_LOT[2].AddMinutes(late_in)));
                                }
                                else
                                {
                                    late_afternoon = Get_Total_Minutes(time_Of_LOT[1] -
                                        (late_in >= 0 ? time_Of_LOT[0] : time_Of_LOT[0].AddMinutes(late_in)));
                                }
                                if (late_afternoon > 0)
                                {
                                    rowUpdate["Late_In_Minutes"] = late_afternoon;
                                    if (late_afternoon > late_in)
                                    {
                                        rowUpdate["Is_Late_In"] = 1;
                                    }
                                }
                                else
                                {
                                    rowUpdate["Early_In_Minutes"] = -late_afternoon;
                                }
                            }
                            rowUpdate["Overtime_Minutes"] = 0;
                            rowUpdate["Early_Out_Minutes"] = 0;
                            rowUpdate["Is_Overtimes_Out"] = 0;
                            if (time_Show_Inout[3].CompareTo(Day_Work) != 0)
                            {
                                // Here any stay past the tolerance-adjusted end is recorded as
                                // overtime minutes, with no step threshold. An early leave beyond
                                // overtimes_out is flagged.
                                int out_last = Get_Total_Minutes(time_Show_Inout[3] -
                                    (overtimes_out >= 0 ? time_Of_LOT[3] : time_Of_LOT[3].AddMinutes(-overtimes_out)));
                                if (out_last >= 0)
                                {
                                    rowUpdate["Overtime_Minutes"] = out_last;
                                }
                                else
                                {
                                    rowUpdate["Early_Out_Minutes"] = -out_last;
                                    if (-out_last > overtimes_out)
                                    {
                                        rowUpdate["Is_Overtimes_Out"] = 1;
                                    }
                                }
                            }
                            else if (time_Show_Inout[1].CompareTo(Day_Work) != 0)
                            {
                                int out_morning;
                                if (!string.Equals(leave_reason_id_2, string.Empty) &&
                                    CheckIsLeave(dataSet, leave_reason_id_2))
                                {
                                    out_morning = Get_Total_Minutes(time_Show_Inout[1] -
                                        (overtimes_out >= 0 ? time_Of_LOT[1] : time_Of_LOT[1].AddMinutes(-overtimes_out)));
                                }
                                else if (time_Show_Inout[1].CompareTo(time_Of_LOT[1]) < 0)
                                {
                                    out_morning = Get_Total_Minutes(time_Of_LOT[2] - time_Of_LOT[3]) +
                                        Get_Total_Minutes(time_Show_Inout[1] -
                                        (overtimes_out >= 0 ? time_Of_LOT[1] : time_Of_LOT[1].AddMinutes(-overtimes_out)));
                                }
                                else
                                {
                                    out_morning = Get_Total_Minutes(time_Of_LOT[2] -
                                        (overtimes_out >= 0 ? time_Of_LOT[3] : time_Of_LOT[3].AddMinutes(-overtimes_out)));
                                }
                                if (out_morning < 0)
                                {
                                    rowUpdate["Early_Out_Minutes"] = -out_morning;
                                    if (-out_morning > overtimes_out)
                                    {
                                        rowUpdate["Is_Overtimes_Out"] = 1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Outside the shift window, and without is_AddTimeKeeping_LOT, all
                            // late, early and overtime fields are cleared.
                            rowUpdate["Early_In_Minutes"] = 0;
                            rowUpdate["Late_In_Minutes"] = 0;
                            rowUpdate["Is_Late_In"] = 0;
                            rowUpdate["Overtime_Minutes"] = 0;
                            rowUpdate["Early_Out_Minutes"] = 0;
                            rowUpdate["Is_Overtimes_Out"] = 0;
                        }
                    }
                    // Approved leave reasons replace the computed status text. The first leave
                    // reason goes to Check_Hand and the second to Check, and this overrides any
                    // working, absent or waiting value set above.
                    if (CheckIsLeave(dataSet, leave_reason_id_1))
                    {
                        rowUpdate["Check_Hand"] = leave_reason_id_1;
                    }
                    if (CheckIsLeave(dataSet, leave_reason_id_2))
                    {
                        rowUpdate["Check"] = leave_reason_id_2;
                    }
                    // A positive reduce_time forgives late plus early minutes up to reduce_time *
                    // 60. Each tolerance is subtracted first. Example: late 40, late_in 5, no
                    // early leave, reduce_time 0.5 gives 35 > 30. The late minutes become 40 - 30
                    // = 10, and since 10 >= 5 the late flag stays.
                    if (reduce_time > decimal.Zero && !CheckIsPriorityAndOvrride(dataSet, leave_reason_other))
                    {
                        late_early_minutes = Convert.ToDecimal(rowUpdate["Late_In_Minutes"]);
                        if (late_in > 0)
                        {
                            late_early_minutes = late_early_minutes - late_in;
                        }
                        late_early_minutes = late_early_minutes + Convert.ToDecimal(rowUpdate["Early_Out_Minutes"]);
                        if (overtimes_out > 0)
                        {
                            late_early_minutes = late_early_minutes - overtimes_out;
                        }
                        if (late_early_minutes > reduce_time * 60)
                        {
                            // The forgiveness is taken from lateness first when lateness alone
                            // covers it. The late flag is cleared if the remainder drops under the
                            // tolerance, or to zero when the tolerance is negative.
                            if (Convert.ToBoolean(rowUpdate["Is_Late_In"]) &&
                                Convert.ToDecimal(rowUpdate["Late_In_Minutes"]) >= reduce_time * 60)
                            {
                                rowUpdate["Late_In_Minutes"] = Convert.ToDecimal(rowUpdate["Late_In_Minutes"]) - reduce_time * 60;
                                if (late_in >= 0)
                                {
                                    if (Convert.ToDecimal(rowUpdate["Late_In_Minutes"]) < late_in)
                                    {
                                        rowUpdate["Is_Late_In"] = 0;
                                    }
                                }
                                else if (Convert.ToDecimal(rowUpdate["Late_In_Minutes"]) <= decimal.Zero)
                                {
                                    rowUpdate["Is_Late_In"] = 0;
                                }
                            }
                            else if (Convert.ToBoolean(rowUpdate["Is_Overtimes_Out"]) &&
                                Convert.ToDecimal(rowUpdate["Early_Out_Minutes"]) > reduce_time * 60)
                            {
                                rowUpdate["Early_Out_Minutes"] = Convert.ToDecimal(rowUpdate["Early_Out_Minutes"]) - reduce_time * 60;
                                if (overtimes_out >= 0)
                                {
                                    if (Convert.ToDecimal(rowUpdate["Early_Out_Minutes"]) < overtimes_out)
                                    {
                                        rowUpdate["Is_Overtimes_Out"] = 0;
                                    }
                                }
                                else if (Convert.ToDecimal(rowUpdate["Early_Out_Minutes"]) <= decimal.Zero)
                                {
                                    rowUpdate["Is_Overtimes_Out"] = 0;
                                }
                            }
                            else
                            {
                                rowUpdate["Early_Out_Minutes"] = 0;
                                rowUpdate["Is_Overtimes_Out"] = 0;
                                rowUpdate["Late_In_Minutes"] = late_early_minutes - reduce_time * 60;
                                rowUpdate["Is_Late_In"] = 1;
                            }
                        }
                        else
                        {
                            rowUpdate["Is_Late_In"] = 0;
                            rowUpdate["Is_Overtimes_Out"] = 0;
                            rowUpdate["Late_In_Minutes"] = 0;
                            rowUpdate["Early_Out_Minutes"] = 0;
                        }
                    }
                    // These counters take the employee's running counts from rowShiftInfo and add
                    // this day's occurrence. Each stays zero unless its condition applies.
                    rowUpdate["Late_In_Timekeeping"] = 0;
                    rowUpdate["Overtimes_Out_Timekeeping"] = 0;
                    rowUpdate["Late_In_Overtimes_Out_Min_Timekeeping"] = 0;
                    if (Convert.ToBoolean(rowUpdate["Is_Late_In"]) || Convert.ToBoolean(rowUpdate["Is_Overtimes_Out"]) ||
                        rowUpdate["Check_Hand"].ToString() == Check_Lack_Timecheck ||
                        rowUpdate["Check"].ToString() == Check_Lack_Timecheck ||
                        (rowUpdate["Check_Hand"].ToString() == Check_Absent && rowUpdate["Check"].ToString() == Check_Absent))
                    {
                        if (Convert.ToBoolean(rowUpdate["Is_Late_In"]))
                        {
                            // Is_Late_In is 1 here, so the late count becomes the stored
                            // Late_In_Times plus one. Example: 2 earlier late days gives 3.
                            rowUpdate["Late_In_Timekeeping"] = Convert.ToInt32(rowShiftInfo["Late_In_Times"]) + Convert.ToInt32(rowUpdate["Is_Late_In"]);
                        }
                        if (Convert.ToBoolean(rowUpdate["Is_Overtimes_Out"]))
                        {
                            rowUpdate["Overtimes_Out_Timekeeping"] = Convert.ToInt32(rowShiftInfo["Overtimes_Out_Times"]) + Convert.ToInt32(rowUpdate["Is_Overtimes_Out"]);
                        }
                        // Lack-of-timecheck and full absence share one counter. It is the sum of
                        // the stored lack and absent counts plus one. Absence counts only when
                        // both halves are absent.
                        if (rowUpdate["Check_Hand"].ToString() == Check_Lack_Timecheck || rowUpdate["Check"].ToString() == Check_Lack_Timecheck)
                        {
                            rowUpdate["Late_In_Overtimes_Out_Min_Timekeeping"] = Convert.ToInt32(rowShiftInfo["Lack_Timecheck_Times"]) + Convert.ToInt32(rowShiftInfo["Absent_Times"]) + 1;
                        }
                        else if (rowUpdate["Check_Hand"].ToString() == Check_Absent)
                        {
                            if (rowUpdate["Check"].ToString() == Check_Absent)
                            {
                                rowUpdate["Late_In_Overtimes_Out_Min_Timekeeping"] = Convert.ToInt32(rowShiftInfo["Lack_Timecheck_Times"]) + Convert.ToInt32(rowShiftInfo["Absent_Times"]) + 1;
                            }
                        }
                    }
                    // Check_StatusApproved runs after all status columns are final, so it sees the
                    // leave overrides and counters set above.
                    Check_StatusApproved(rowUpdate, "", Hr_Timekeeping_Symbol.Approved_Text);
                }
            }
            catch (Exception ex)
            {
                // The failure text is appended to any existing msg on a new line. It contains the
                // method label, the row's employee ID and the exception message. Reading
                // Employee_ID here can itself throw if that column is missing.
                string[] messages = new string[6];
                messages[0] = msg;
                messages[1] = Environment.NewLine;
                messages[2] = "Hr_Time_Work_v3.1.UpdateTimeWorkEmployee ";
                messages[3] = rowUpdate["Employee_ID"].ToString();
                messages[4] = " ngày ";
                messages[5] = ex.Message;
                msg = string.Concat(messages);
            }
        }

        #endregion
    }
}
