/*
 * Turns one employee's punch records for a shift into four display times and summed work and break
 * time. The DataView rows are copied into allTimeCheck while manual punches are counted, then
 * passed through GetCurrentTimeChecked. The resulting stamps are split into those before, inside
 * and after the window bounded by time_Of_Lot[2] and time_Of_Lot[3]. That split decides which
 * stamps fill the time_Show_Inout slots. The leave1/leave2 strings and the shift flags then choose
 * whether Cal_WT_Before_Work or Cal_WT_In_Lot sums the time. Any exception is appended to msg and
 * logged rather than thrown.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3_1 : ObjectBase
    {
        #region Public Function

        /// <summary>
        /// Callers must pass time_Of_Lot with at least 13 entries and time_Show_Inout with at least
        /// 4; too short an array throws inside the try block and ends up only in msg. Slots of
        /// time_Show_Inout that no branch overwrites keep the caller's values.
        /// </summary>
        public static void CalculateTimeLogEmployee(DataView viewTimeCheckInOut, DataRow rowShiftInfo, DateTime[] time_Of_Lot,
            string leave1, string leave2, out DateTime[] allTimeCheck, ref DateTime[] time_Show_Inout,
            ref decimal work_time, ref decimal break_time_inLot, ref int count_time_check, ref int count_check_manual, ref string msg)
        {
            // Set value
            work_time = break_time_inLot = new decimal(0);
            // Outputs are reset first so that empty input or an early exception leaves zero totals
            // and counts. msg is the only ref value that is extended rather than reset.
            count_time_check = count_check_manual = 0;
            // Stays null when there are no rows or when a row fails to convert.
            allTimeCheck = null;
            try
            {
                #region Lọc Time Check Record & cập nhật Record
                // Local copy used for processing; allTimeCheck is published only once every row
                // has converted.
                DateTime[] allTimeCheckTmp;
                if (viewTimeCheckInOut != null && viewTimeCheckInOut.Count > 0)
                {
                    // Lọc ra các Record Điểm Danh & Đếm số lượng Điểm Danh Thủ Công
                    allTimeCheckTmp = new DateTime[viewTimeCheckInOut.Count];
                    for (int i = 0; i < viewTimeCheckInOut.Count; i++)
                    {
                        // A DBNull Time_Check cell makes this conversion throw, so one bad row
                        // sends the whole call to the catch block.
                        allTimeCheckTmp[i] = Convert.ToDateTime(viewTimeCheckInOut[i]["Time_Check"]);
                        // The flag test trims and upper-cases first, so " m" and "M" both count as
                        // manual punches.
                        if (viewTimeCheckInOut[i]["Flag"].ToString().Trim().ToUpper().Equals("M"))
                        {
                            count_check_manual = count_check_manual + 1;
                        }
                    }
                    allTimeCheck = allTimeCheckTmp;
                }
                else
                {
                    // With no rows, all later steps are skipped: work_time and counts stay zero
                    // and time_Show_Inout is left as passed in.
                    allTimeCheckTmp = null;
                    allTimeCheck = null;
                }
                #endregion

                #region Xử lý Time Check + Tính Time Work + Break Time In Lot
                if (allTimeCheckTmp != null)
                {
                    #region Biến
                    // Only these three shift flags steer the logic below. A null rowShiftInfo or a
                    // missing column throws and is caught.
                    bool isDayShift = Convert.ToBoolean(rowShiftInfo["DAY_SHIFT"]);
                    bool isRnI_Lot = Convert.ToBoolean(rowShiftInfo["FLAG_THU_FOUR"]);
                    bool isRnI_Non_Lot = Convert.ToBoolean(rowShiftInfo["FLAG_NON_LOT"]);
                    #endregion

                    // count_time_check reports the stamps left after GetCurrentTimeChecked, which
                    // can differ from the raw row count.
                    DateTime[] timesChecked = GetCurrentTimeChecked(allTimeCheckTmp, CheckLotMode, isRnI_Non_Lot, time_Of_Lot[12]);
                    count_time_check = timesChecked.Length;

                    int num_put = 0; int num_out = 0; int num_rem = 0;
                    DateTime time_compare_rnI = time_Show_Inout[0];

                    #region Lấy Thông Tin Số Lần Quẹt Vào & Ra

                    // Buckets each stamp: at or before time_Of_Lot[2] is num_put, strictly before
                    // time_Of_Lot[3] is num_rem, and anything later is num_out. The index
                    // arithmetic below treats the first num_put entries as the early ones, which
                    // holds only when timesChecked is in ascending order.
                    for (int j = 0; j < timesChecked.Length; j++)
                    {
                        if (timesChecked[j].CompareTo(time_Of_Lot[2]) <= 0)
                        {
                            num_put++;
                        }
                        else if (timesChecked[j].CompareTo(time_Of_Lot[3]) < 0)
                        {
                            num_rem++;
                        }
                        else
                        {
                            num_out++;
                        }
                    }

                    #endregion

                    #region Xác Định Giờ Vào & Ra Hiển Thị

                    // With two or more inside stamps, slots 0 and 3 take the first and last inside
                    // stamps. Slot 2 takes the earliest early stamp and slot 1 the latest late
                    // one. Example with buckets 1/2/1 over stamps a,b,c,d: slot 0 = b, slot 3 = c,
                    // slot 2 = a, slot 1 = d.
                    if (num_rem >= 2)
                    {
                        time_Show_Inout[0] = timesChecked[num_put];
                        time_Show_Inout[3] = timesChecked[num_put + num_rem - 1];

                        if (num_put > 0)
                        {
                            time_Show_Inout[2] = timesChecked[0];
                        }

                        if (num_out > 0)
                        {
                            time_Show_Inout[1] = timesChecked[timesChecked.Length - 1];
                        }
                    }
                    else if (num_rem == 1)
                    {
                        if (num_put >= 2)
                        {
                            // An odd number of early stamps pairs the first stamp with the single
                            // inside stamp, shown in slot 3. Slot 1 takes the last late stamp, and
                            // slot 2 the first late stamp only when there are at least two.
                            if (num_put % 2 == 1)
                            {
                                time_Show_Inout[0] = timesChecked[0];
                                time_Show_Inout[3] = timesChecked[num_put + num_rem - 1];
                                if (num_out > 0)
                                {
                                    time_Show_Inout[1] = timesChecked[timesChecked.Length - 1];
                                    if (num_out > 1)
                                    {
                                        time_Show_Inout[2] = timesChecked[num_put + num_rem];
                                    }
                                }
                            }
                            else
                            {
                                // An even number of early stamps forms complete pairs, so slot 1
                                // closes on the last early stamp and slot 2 takes the final stamp
                                // when any late one exists.
                                time_Show_Inout[0] = timesChecked[0];
                                time_Show_Inout[1] = timesChecked[num_put - 1];
                                time_Show_Inout[3] = timesChecked[num_put + num_rem - 1];
                                if (num_out > 0)
                                {
                                    time_Show_Inout[2] = timesChecked[timesChecked.Length - 1];
                                }
                            }
                        }
                        else if (num_put == 1)
                        {
                            // Here num_rem is 1, so timesChecked[num_rem] is the single inside
                            // stamp.
                            time_Show_Inout[0] = timesChecked[0];
                            time_Show_Inout[3] = timesChecked[num_rem];
                            if (num_out > 1)
                            {
                                time_Show_Inout[1] = timesChecked[num_put + num_rem];
                                time_Show_Inout[2] = timesChecked[timesChecked.Length - 1];
                            }
                            else if (num_out == 1)
                            {
                                // A lone late stamp S goes to slot 1 when S − time_Of_Lot[3] is
                                // less than time_Of_Lot[1] − S, otherwise to slot 2. Example with
                                // time_Of_Lot[1] two hours after time_Of_Lot[3]: S at 0:30 past
                                // gives 0:30 < 1:30, slot 1; S at 1:30 past gives 1:30 > 0:30,
                                // slot 2.
                                if ((timesChecked[num_put + num_rem] - time_Of_Lot[3]) < (time_Of_Lot[1] - timesChecked[num_put + num_rem]))
                                {
                                    time_Show_Inout[1] = timesChecked[num_put + num_rem];
                                }
                                else
                                {
                                    time_Show_Inout[2] = timesChecked[num_put + num_rem];
                                }
                            }
                        }
                        else if (num_out >= 2)
                        {
                            // With no early stamps, index 0 is the inside stamp and index num_rem
                            // (1) is the first late stamp.
                            time_Show_Inout[0] = timesChecked[0];
                            time_Show_Inout[3] = timesChecked[num_rem];
                            time_Show_Inout[1] = timesChecked[timesChecked.Length - 1];
                        }
                        else if (num_out == 1)
                        {
                            time_Show_Inout[0] = timesChecked[0];
                            // With num_out at 1 this index is the last stamp.
                            time_Show_Inout[2] = timesChecked[timesChecked.Length - num_out];
                        }
                        else
                        {
                            time_Show_Inout[0] = timesChecked[0];
                        }
                    }
                    else
                    {
                        // No inside stamps: early and late stamps are placed independently, so
                        // both blocks below can run for the same call.
                        if (num_put >= 2)
                        {
                            time_Show_Inout[0] = timesChecked[0];
                            // Slot 1 is set only when the early stamps pair up evenly.
                            if ((num_put % 2) == 0)
                            {
                                time_Show_Inout[1] = timesChecked[num_put - 1];
                            }
                        }
                        else if (num_put == 1)
                        {
                            // Either branch puts the single early stamp in slot 0.
                            if (((leave1 == string.Empty) && (num_out == 1)))
                            {
                                time_Show_Inout[0] = timesChecked[0];
                            }
                            else
                            {
                                time_Show_Inout[0] = timesChecked[0];
                            }
                        }
                        if (num_out >= 2)
                        {
                            // Slot 2 takes the first late stamp and slot 3 the last.
                            time_Show_Inout[2] = timesChecked[timesChecked.Length - num_out];
                            time_Show_Inout[3] = timesChecked[timesChecked.Length - 1];
                        }
                        else if (num_out == 1)
                        {
                            if (((leave2 == string.Empty) && (num_put == 0)))
                            {
                                // A single stamp overall, after the window with leave2 empty, is
                                // shown as the in-time.
                                time_Show_Inout[0] = timesChecked[num_put];
                            }
                            else if (!isRnI_Lot && (timesChecked[num_put] - time_Of_Lot[3]) < (time_Of_Lot[1] - timesChecked[num_put]))
                            {
                                time_Show_Inout[1] = timesChecked[num_put];
                            }
                            else
                            {
                                time_Show_Inout[2] = timesChecked[num_put];
                            }
                        }
                    }
                    #endregion

                    #region Tính Work Time - Nếu Chọn R&I Theo Indi

                    // An empty result from GetCurrentTimeChecked skips all summing and leaves
                    // work_time at zero.
                    if (timesChecked.Length >= 1)
                    {
                        // Both leave strings non-empty: totals come from Cal_WT_Before_Work, which
                        // also receives time_Of_Lot[6] and time_Of_Lot[5].
                        if (leave1 != string.Empty && leave2 != string.Empty)
                        {
                            if (isRnI_Lot)
                            {
                                if (!isDayShift)
                                {
                                    // The night shift measures a single span from the first stamp
                                    // to the last, ignoring the display slots.
                                    work_time = Cal_WT_Before_Work(timesChecked[0], timesChecked[timesChecked.Length - 1], time_Of_Lot[2], time_Of_Lot[3], time_Of_Lot[6], time_Of_Lot[5]);
                                }
                                else
                                {
                                    // Slots still equal to Day_Work are skipped, so the day shift
                                    // adds the slot 0–3 span and the slot 1–2 span only when both
                                    // ends of each were filled.
                                    if (time_Show_Inout[0].CompareTo(Day_Work) != 0 && time_Show_Inout[3].CompareTo(Day_Work) != 0)
                                    {
                                        work_time = Cal_WT_Before_Work(time_Show_Inout[0], time_Show_Inout[3], time_Of_Lot[2], time_Of_Lot[3], time_Of_Lot[6], time_Of_Lot[5]);
                                    }
                                    if (time_Show_Inout[1].CompareTo(Day_Work) != 0 && time_Show_Inout[2].CompareTo(Day_Work) != 0)
                                    {
                                        work_time = work_time + Cal_WT_Before_Work(time_Show_Inout[1], time_Show_Inout[2], time_Of_Lot[2], time_Of_Lot[3], time_Of_Lot[6], time_Of_Lot[5]);
                                    }
                                }
                            }
                            else if (timesChecked.Length % 2 == 0)
                            {
                                // Stamps are taken in consecutive pairs (0–1, 2–3, …). Example:
                                // four stamps give two pairs, both added to work_time. An odd
                                // count with FLAG_THU_FOUR off sums nothing.
                                for (int j = 0; j < timesChecked.Length - 1; j = j + 2)
                                {
                                    if (j % 2 == 0)
                                    {
                                        work_time = work_time + Cal_WT_Before_Work(timesChecked[j], timesChecked[j + 1], time_Of_Lot[2], time_Of_Lot[3], time_Of_Lot[6], time_Of_Lot[5]);
                                    }
                                    else
                                    {
                                        break_time_inLot = break_time_inLot + Cal_WT_Before_Work(timesChecked[j], timesChecked[j + 1], time_Of_Lot[2], time_Of_Lot[3], time_Of_Lot[6], time_Of_Lot[5]);
                                    }
                                }
                            }
                        }
                        else if (leave1 != string.Empty)
                        {
                            // Indi theo DANH SÁCH ĐIỂM DANH
                            if (isRnI_Lot)
                            {
                                if ((time_Show_Inout[0].CompareTo(Day_Work) != 0) && (time_Show_Inout[3].CompareTo(Day_Work) != 0))
                                {
                                    // Only leave1 set: the R&I-lot case measures slot 0 to slot 3
                                    // with Cal_WT_In_Lot under CalculateLotMode.
                                    work_time = Cal_WT_In_Lot(time_Show_Inout[0], time_Show_Inout[3], time_Of_Lot[2], time_Of_Lot[3], CalculateLotMode);
                                }
                            }
                            else
                            {
                                // Counts stamps at or before the displayed in-time; only an even,
                                // non-zero count is paired. Example: num_before = 4 runs j = 0 and
                                // 2, summing pairs 0–1 and 2–3; num_before = 3 sums nothing.
                                int num_before = 0;
                                for (int j = 0; j < timesChecked.Length; j++)
                                {
                                    if (timesChecked[j].CompareTo(time_Show_Inout[0]) <= 0)
                                    {
                                        num_before++;
                                    }
                                }

                                if ((num_before >= 1) && (num_before % 2 == 0))
                                {
                                    // Every pair up to num_before is summed, including the last
                                    // one.
                                    for (int j = 0; j < (num_before - 1); j = j + 2)
                                    {
                                        if (j % 2 == 0)
                                        {
                                            work_time = work_time + Cal_WT_In_Lot(timesChecked[j], timesChecked[j + 1], time_Of_Lot[2], time_Of_Lot[3], CalculateLotMode);
                                        }
                                        else
                                        {
                                            break_time_inLot = break_time_inLot + Cal_WT_In_Lot(timesChecked[j], timesChecked[j + 1], time_Of_Lot[2], time_Of_Lot[3], CalculateLotMode);
                                        }
                                    }
                                }
                            }
                        }
                        else if (leave2 != string.Empty)
                        {
                            // Về Sớm theo DANH SÁCH ĐIỂM DANH
                            if (isRnI_Lot)
                            {
                                // Only leave2 set: same slot 0–3 measurement as the leave1 case.
                                if ((time_Show_Inout[0].CompareTo(Day_Work) != 0) && (time_Show_Inout[3].CompareTo(Day_Work) != 0))
                                {
                                    work_time = Cal_WT_In_Lot(time_Show_Inout[0], time_Show_Inout[3], time_Of_Lot[2], time_Of_Lot[3], CalculateLotMode);
                                }
                            }
                            else
                            {
                                // Splits stamps at the displayed in-time and pairs only those from
                                // it onward, offset by num_before. Example: five stamps with slot
                                // 0 equal to stamps[1] give num_before = 1 and num_after = 4, so
                                // pairs 1–2 and 3–4 are summed.
                                int num_before = 0;
                                int num_after = 0;
                                for (int j = 0; j < timesChecked.Length; j++)
                                {
                                    if (timesChecked[j].CompareTo(time_Show_Inout[0]) >= 0)
                                    {
                                        num_after++;
                                    }
                                    else
                                    {
                                        num_before++;
                                    }
                                }
                                if ((num_after >= 1) && (num_after % 2 == 0))
                                {
                                    // Every pair after the split is summed, including the final
                                    // one.
                                    for (int j = 0; j < (num_after - 1); j = j + 2)
                                    {
                                        if (j % 2 == 0)
                                        {
                                            work_time = work_time + Cal_WT_In_Lot(timesChecked[j + num_before], timesChecked[(j + 1) + num_before], time_Of_Lot[2], time_Of_Lot[3], CalculateLotMode);
                                        }
                                        else
                                        {
                                            break_time_inLot = break_time_inLot + Cal_WT_In_Lot(timesChecked[j + num_before], timesChecked[(j + 1) + num_before], time_Of_Lot[2], time_Of_Lot[3], CalculateLotMode);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With neither leave string set, no work time is computed from the
                            // stamps.
                            work_time = new decimal(0);
                        }
                    }

                    #endregion

                    if (!isDayShift && isRnI_Lot)
                    {
                        if ((time_Show_Inout[0].CompareTo(time_compare_rnI) > 0) && (time_Show_Inout[3].CompareTo(time_compare_rnI) > 0)
                            && (time_Show_Inout[1].CompareTo(time_compare_rnI) == 0 || time_Show_Inout[2].CompareTo(time_compare_rnI) == 0))
                        {
                            time_Show_Inout[0] = time_compare_rnI;
                            time_Show_Inout[3] = time_compare_rnI;
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // msg accumulates across calls. Outputs assigned before the failure, such as a
                // partial work_time or count, are kept.
                msg = msg + Environment.NewLine + "Error Calculate Time-Work In Lot: " + ex.Message;
                ExceptionManager.SaveLogError("CalculateTimeLogEmployee", ex);
            }
        }

        #endregion
    }
}
