/*
 * Computes the worked amount for one daily timekeeping row and writes the results back into that
 * row. It looks up the row's original shift to get its time points, loads the employee's leave
 * reasons for the first and second work periods, and applies any late/early reason by moving the
 * shift bounds. Depending on which leave reasons Adratec.isMissValue flags, it either derives
 * working time from the shift's remain_leave, remain_late and remain_early settings, or hands off
 * to Calc_TimeWork_Etc and stores the times and a combined leave code. The error field decides the
 * return value.
 */
using GARRERIA.Base.Classes;
using System;
using System.Data;
using DevExpress.Xpo;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : ObjectBase
    {
        /// <summary>
        /// Returns false when the shift cannot be found or when error holds text at the end. A row
        /// in Deleted state is skipped and returns true, because error is cleared before the check.
        /// </summary>
        bool Calculate_WORK_AND_Salary(bool isWoking, DataRow dr)
        {
            decimal Work = 0, OT = 0;
            // Clearing error here means text left from an earlier call cannot make this row fail
            // at the final check.
            error = string.Empty;
            if (dr.RowState != DataRowState.Deleted)
            {
                string CODE = string.Empty, hrm_employee = string.Empty, shift_ID = string.Empty
                , reason_ID1 = string.Empty, reason_ID2 = string.Empty, reason_ID3 = string.Empty
                , reason_time_ID = string.Empty;
                // work_time has four slots, written back as lot 1 in/out and lot 2 in/out.
                DateTime[] timeShift = null, work_time = Calc_ETC.SetNullValue(4);
                int count_late = 0, count_early = 0;
                DataRow shiftRow = null;
                int REASON_TIME = 0; decimal VALUE_TIME = 0;
                CODE = dr["HRM_Employee_Code"].ToString().Trim();
                hrm_employee = dr["HRM_Employee_ID"].ToString().Trim();
                bool isChangeShift = Adratec.isMissValue(CODE, ts["workday"]);

                // timeShift is null at this point, so this block runs for every row, including
                // one whose original shift id is empty; a shift that cannot be found is reported.
                if (REASON_TIME != 0 || timeShift == null || shift_ID != dr[ts["hrm_shift_id_or"]].ToString())
                {
                    //xử lý riêng tính shift_or
                    shift_ID = dr[ts["hrm_shift_id_or"]].ToString();
                    shiftRow = Hr_Shift_V2.GetShiftRow_3(DataSet.Tables["hr_shift"], shift_ID);

                    if (shiftRow != null)
                    {
                        // timeShift is later read at indexes 0 to 3 as lot 1 start/end and lot 2
                        // start/end, so the shift must yield at least four points.
                        timeShift = Hr_Shift_V2.GetTime_Of_LOT(shiftRow, c7f663c307046cf9177f680148cb4a160);
                    }
                    else
                    {
                        // Returns at once, so no leave or reason handling runs for a row whose
                        // original shift id is not in hr_shift.
                        error += "Mã L.Trình " + c32d6bc44cb3b3d66cdd3bf43982b7cc7 + hrm_employee; return false;
                    }

                }

                //Load Leave
                if (DataSet.Tables.IndexOf("hr_leave") < 0)
                {
                    // The leave table is loaded on first need so that the lookup below has data to
                    // search.
                    Refresh_Leave();
                }
                // Fills reason_ID1 and reason_ID2 with this employee code's leave reasons for the
                // first and second work periods.
                string iDLeave = GARRERIA.HRMBusiness.HR.Hr_Employee_Leave.Get_Leave_Reason_LOT1_LOT2(DataSet.Tables["hr_leave"], CODE, out reason_ID1, out reason_ID2);

                // A non-empty id means a late/early reason applies to this row.
                reason_time_ID = ResonLate_ID(CODE);

                //xu ly bu
                if (reason_time_ID != string.Empty)
                {
                    if (LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(reason_time_ID))
                    {
                        int reason_atime = 0, reason_bufor_atime = 0;
                        if (TimeKeepingEtc_ValueReason(CODE
                            , reason_time_ID, ref reason_atime, ref reason_bufor_atime
                            , ref VALUE_TIME))
                        {
                            // For example, a shift start of 08:00 with reason_atime 30 becomes
                            // 08:30, and an end of 17:00 with reason_bufor_atime 60 becomes 16:00.
                            // Calc_ReversTime is then run on the adjusted array.
                            timeShift[0] = timeShift[0].AddMinutes(reason_atime);
                            timeShift[timeShift.Length - 1] = timeShift[timeShift.Length - 1].AddMinutes(-reason_bufor_atime);
                            Calc_ReversTime(ref timeShift
                                , (isWoking == true) ? true : false);
                        }
                    }
                    else
                        VALUE_TIME = Reason_Is_BreakTime(reason_time_ID);
                }

                //set shift
                if (Adratec.isMissValue(reason_ID1, c5d3e25aa1dc73175e32e233a97a9384f) || Adratec.isMissValue(reason_ID2, c5d3e25aa1dc73175e32e233a97a9384f))
                {
                    // Remain values are applied only on a day-of-work type. Otherwise both reasons
                    // are cleared, and the block below sees empty ids.
                    if (dr[ts["work_type_code"]].ToString() == GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DayOfWork
                        )
                    {

                        // shiftRow is non-null here, because a missing shift returned earlier.
                        decimal remainLeave = Convert.ToDecimal(shiftRow[ts["remain_leave"]]);
                        int remainLate = Convert.ToInt32(shiftRow[ts["remain_late"]]);
                        int remainEarly = Convert.ToInt32(shiftRow[ts["remain_early"]]);

                        // Caps the late and early allowances at 30 minutes each. For example, a
                        // remain_late of 45 gives a lot 1 start of 08:30 for an 08:00 shift.
                        if (remainLate > 30)
                        {
                            remainLate = 30;
                        }
                        if (remainEarly > 30)
                        {
                            remainEarly = 30;
                        }
                        if (Adratec.isMissValue(reason_ID1, c5d3e25aa1dc73175e32e233a97a9384f)
                            && Adratec.isMissValue(reason_ID2, c5d3e25aa1dc73175e32e233a97a9384f))
                        {
                            // When both lots are flagged, all four shift points are kept, trimmed
                            // by the allowances, and Work is taken straight from remain_leave.
                            work_time[0] = timeShift[0].AddMinutes(remainLate);
                            work_time[1] = timeShift[1];
                            work_time[2] = timeShift[2];
                            work_time[3] = timeShift[3].AddMinutes(-remainEarly);
                            Work = remainLeave;
                        }
                        else if (Adratec.isMissValue(reason_ID1, c5d3e25aa1dc73175e32e233a97a9384f))
                        {
                            // When only lot 1 is flagged, there is one span from the trimmed shift
                            // start to the trimmed shift end, and Work comes from CalcRemainLeave
                            // against the lot 1 bounds.
                            work_time[0] = timeShift[0].AddMinutes(remainLate);
                            work_time[1] = timeShift[3].AddMinutes(-remainEarly);
                            Work = CalcRemainLeave(work_time[0], work_time[1], timeShift[0], timeShift[1]);
                        }
                        else if (Adratec.isMissValue(reason_ID2, c5d3e25aa1dc73175e32e233a97a9384f))
                        {
                            // Same single span as above, but Work is measured against the lot 2
                            // bounds.
                            work_time[0] = timeShift[0].AddMinutes(remainLate);
                            work_time[1] = timeShift[3].AddMinutes(-remainEarly);
                            Work = CalcRemainLeave(work_time[0], work_time[1], timeShift[2], timeShift[3]);

                        }
                        // Records the result with no notification list and zero OT.
                        Check_TIMEKEEPING_RECORD(dr, shiftRow, null, work_time, Work, decimal.Zero, timeShift, VALUE_TIME, reason_ID1, reason_ID2, reason_time_ID);
                    }
                    else
                    {
                        reason_ID1 = string.Empty; reason_ID2 = string.Empty;
                    }
                }

                // When neither reason is flagged, Calc_TimeWork_Etc computes the times, Work, OT
                // and late/early minute counts, and the counts are stored on the row.
                if (!Adratec.isMissValue(reason_ID1, c5d3e25aa1dc73175e32e233a97a9384f) && !Adratec.isMissValue(reason_ID2, c5d3e25aa1dc73175e32e233a97a9384f))
                {
                    DateTime[] dsThongBaoChamCong;
                    Calc_TimeWork_Etc(dr, reason_ID1, reason_ID2, null, shiftRow, timeShift, out dsThongBaoChamCong, ref work_time, ref Work, ref OT, ref count_late, ref count_early);
                    dr[ts["num_of_late_minute"]] = count_late;
                    dr[ts["num_of_early_minute"]] = count_early;

                    // When both leave ids are present, the row takes the leave ids, the reason id
                    // and the four times. It also clears the holiday and temporary-fingerprint
                    // flags and sets both change ids to -1.
                    if (reason_ID1 != string.Empty && reason_ID2 != string.Empty)
                    {
                        dr[ts["hrm_leave_id1"]] = reason_ID1;
                        dr[ts["hrm_leave_id2"]] = reason_ID2;
                        dr[ts["reason_time_id"]] = reason_time_ID;
                        dr[ts["time_in_lot1"]] = work_time[0];
                        dr[ts["time_out_lot1"]] = work_time[1];
                        dr[ts["time_in_lot2"]] = work_time[2];
                        dr[ts["time_out_lot2"]] = work_time[3];
                        dr[ts["was_Holiday"]] = 0;
                        dr[ts["fingerprint_temporately"]] = 0;
                        dr[ts["time_change_etc_id"]] = -1;
                        dr[ts["time_change_etc_ot_id"]] = -1;

                        // leave_code joins distinct ids: "A" and "B" give "A,B", while "A" and "A"
                        // give "A". A reason id "R" then appends ",R".
                        if (dr[ts["hrm_leave_id1"]].ToString() != dr[ts["hrm_leave_id2"]].ToString())
                        {
                            dr[ts["leave_code"]] = dr[ts["hrm_leave_id1"]].ToString() + "," + dr[ts["hrm_leave_id2"]].ToString();
                        }
                        else
                        {
                            dr[ts["leave_code"]] = dr[ts["hrm_leave_id1"]].ToString();
                        }
                        if (dr[ts["reason_time_id"]].ToString() != string.Empty)
                        {
                            dr[ts["leave_code"]] = dr[ts["leave_code"]].ToString() + "," + dr[ts["reason_time_id"]].ToString();
                        }
                    }
                    else
                    {
                        // Otherwise the computed times, Work, OT and the notification times are
                        // passed on for recording.
                        Check_TIMEKEEPING_RECORD(dr, shiftRow, dsThongBaoChamCong, work_time, Work, OT, timeShift, VALUE_TIME, reason_ID1, reason_ID2, reason_time_ID);
                    }
                }

            }
            // Any text in error at this point makes the row fail, even though values have already
            // been written to dr.
            if (error.Length > 0)
                return false;

            return true;
        }
    }
}
