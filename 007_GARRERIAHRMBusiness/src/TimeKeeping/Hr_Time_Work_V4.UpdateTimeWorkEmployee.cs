/*
 * Recomputes one employee's daily attendance row from the shift settings in rowShiftInfo, the
 * reference times in time_Of_LOT and the punches in time_Show_Inout and all_timecheck. The work
 * runs in four regions in a fixed order, and each region reads what the one before it wrote to the
 * row. Region 1 sets the morning and afternoon codes from how many of four clamped slots hold a
 * punch. Region 2 writes CONG and NGAY_CONG and the late and early minutes, then calls
 * UpdateOverTime. Region 3 offsets those minutes against reduce_time, and region 4 turns the
 * resulting flags and codes into the VANG_MAT_N, VANG_MAT_V and OTN counters. Any exception is
 * appended to msg with the employee id and is not rethrown.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {
        /// <summary>
        /// Update Worktime employee
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="dataSet"></param>
        /// <param name="rowUpdate"></param>
        /// <param name="rowFrames"></param>
        /// <param name="rowShiftInfo"></param>
        /// <param name="all_timecheck"></param>
        /// <param name="time_Show_Inout"></param>
        /// <param name="work_time"></param>
        /// <param name="sothapphanWT"></param>
        /// <param name="time_Of_LOT"></param>
        /// <param name="reduce_time"></param>
        /// <param name="leave_reason_id_1"></param>
        /// <param name="leave_reason_id_2"></param>
        /// <param name="leave_reason_other"></param>
        /// <param name="dateTimeServer"></param>
        /// <param name="msg"></param>
        public static void UpdateTimeWorkEmployee(GARRERIAMain garreriaMain, DataSet dataSet, DataRow rowUpdate, DataRow[] rowFrames, DataRow rowShiftInfo, DateTime[] all_timecheck, DateTime[] time_Show_Inout, decimal work_time, int sothapphanWT, DateTime[] time_Of_LOT, decimal reduce_time, string leave_reason_id_1, string leave_reason_id_2, string leave_reason_other, DateTime dateTimeServer, ref string msg)
        {
            // Declared outside the try block and used only in the zero-work branch of region 2,
            // where it holds the late-stay minutes written to VE_MUON_.
            decimal _SO_PHUT_VE_MUON = 0;
            // Holds the combined late plus early minutes that region 3 compares with the
            // reduce_time allowance.
            decimal _SO_PHUT_TRU = 0;
            try
            {
                // Rows in the Unchanged state are skipped entirely, so nothing is recomputed for a
                // row the caller has not touched.
                if (rowUpdate.RowState != DataRowState.Unchanged)
                {
                    // Each Convert call throws if its shift column holds DBNull. The catch block
                    // then records the error, and none of the row columns below are written.
                    int interval_KT = Convert.ToInt32(rowShiftInfo["INTERVAL_KT"]);
                    int interval_KT2 = Convert.ToInt32(rowShiftInfo["INTERVAL_KT2"]);
                    decimal der_day = Convert.ToDecimal(rowShiftInfo["DER_DAY"]);
                    bool is_work_inout = Convert.ToBoolean(rowShiftInfo["IS_WORK_INOUT"]);
                    bool WORK_INOUT2 = Convert.ToBoolean(rowShiftInfo["WORK_INOUT2"]);
                    bool check_in_out = Convert.ToBoolean(rowShiftInfo["CHECK_IN_OUT"]);
                    bool set_als_in_out = Convert.ToBoolean(rowShiftInfo["SET_ALS_IN_OUT"]);
                    bool IS_NO_USE = Convert.ToBoolean(rowShiftInfo["IS_NO_USE"]);
                    bool is_time_all_day = Convert.ToBoolean(rowShiftInfo["IS_TIME_ALL_DAY"]);
                    bool is_priority = Convert.ToBoolean(rowShiftInfo["IS_PRIORITY"]);
                    decimal der_hour = Convert.ToDecimal(rowShiftInfo["DER_HOUR"]);

                    // The workday type is compared against Hr_Workday_Type.DayOff and Holiday,
                    // both for the code chosen below and to exclude those days from the late and
                    // early minutes.
                    string key_type = rowUpdate["TIME_KEEPING_TYPE"].ToString();

                    //check ly do reduce_time ưu tiên
                    if (!TextUtils.Compare(leave_reason_other, string.Empty))
                    {
                        // For a priority-and-override reason, reduce_time is folded into der_hour
                        // and then zeroed. The target der_hour minus reduce_time stays the same: 8
                        // and 1 become 7 and 0. Every later check that needs reduce_time above
                        // zero, such as the CONG cap and region 3, no longer fires.
                        if (CheckIsPriorityAndOvrride(dataSet, leave_reason_other))
                        {
                            der_hour = MathUtils.Sub(der_hour, reduce_time);
                            MathUtils.Set0(ref reduce_time);
                        }
                    }

                    // keyWork is the code for a half-day whose punches are missing, and key is the
                    // code for a half-day with no punches expected. Region 4 counts Work and
                    // HourWorkStep as violations.
                    string keyWork = Work;
                    string key = HourWorkStep;

                    // While the last reference time in time_Of_LOT is still after the server time,
                    // missing halves get Not_Pay rather than Work. This keeps them out of the OTN
                    // count in region 4.
                    if (time_Of_LOT[time_Of_LOT.Count() - 1].CompareTo(dateTimeServer) > 0)
                    {
                        keyWork = Not_Pay;
                    }

                    // The workday type is checked before VACATION_KIND_ID, so a holiday stays
                    // Holiday even when the vacation kind equals the DayOff code.
                    if (TextUtils.Compare(key_type, Hr_Workday_Type.DayOff))
                    {
                        key = DayOff;
                    }
                    else if (TextUtils.Compare(key_type, Hr_Workday_Type.Holiday))
                    {
                        key = Holiday;
                    }
                    else if (TextUtils.Compare(rowUpdate["VACATION_KIND_ID"].ToString(), DayOff))
                    {
                        key = DayOff;
                    }

                    // This branch runs only with IS_NO_USE and at least two raw punches. It needs
                    // time_Show_Inout and time_Of_LOT to have at least four entries each, because
                    // it indexes up to 3.
                    if (IS_NO_USE && all_timecheck != null && all_timecheck.Count() >= 2)
                    {
                        // When the in punch is set and no later than the first reference, the
                        // first three displayed slots snap to the reference times. The real out
                        // punch is kept, and work_time is recomputed by Cal_WT from both punches
                        // and all four references.
                        if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) > 0 && time_Show_Inout[0].CompareTo(time_Of_LOT[0]) <= 0)
                        {
                            time_Show_Inout[0] = time_Of_LOT[0];
                            time_Show_Inout[1] = time_Of_LOT[1];
                            time_Show_Inout[2] = time_Of_LOT[2];
                            rowUpdate["TIME_KEEPING_IN"] = time_Show_Inout[0];
                            rowUpdate["TIME_KEEPING_AM"] = time_Show_Inout[1];
                            rowUpdate["TIME_KEEPING_PM"] = time_Show_Inout[2];
                            rowUpdate["TIME_KEEPING_OUT"] = time_Show_Inout[3];
                            work_time = Cal_WT(time_Show_Inout[0], time_Show_Inout[3], time_Of_LOT[0], time_Of_LOT[3], time_Of_LOT[1], time_Of_LOT[2], sothapphanWT);
                        }
                        else
                        {
                            // Otherwise the in time becomes the first reference. The row shows IN
                            // and AM as empty, PM as the out punch and OUT as the last reference.
                            // Slots 1 and 2 of the array keep their incoming values, and the punch
                            // count below reads the array, not the row.
                            time_Show_Inout[0] = time_Of_LOT[0];

                            rowUpdate["TIME_KEEPING_IN"] = GARRERIAMain.DATETIME_MIN;
                            rowUpdate["TIME_KEEPING_AM"] = GARRERIAMain.DATETIME_MIN;
                            rowUpdate["TIME_KEEPING_PM"] = time_Show_Inout[3];
                            rowUpdate["TIME_KEEPING_OUT"] = time_Of_LOT[3];
                            work_time = Cal_WT_In_Lot(time_Show_Inout[0], time_Show_Inout[3], time_Of_LOT[0], time_Of_LOT[3], sothapphanWT);
                        }
                    }
                    else if (set_als_in_out && all_timecheck != null && all_timecheck.Count() == 1)
                    {
                        // With a single raw punch and SET_ALS_IN_OUT, all four row columns show
                        // that punch. Only slot 0 of the array is overwritten, so slots 1 to 3
                        // still count as they came in.
                        rowUpdate["TIME_KEEPING_IN"] = all_timecheck[0];
                        rowUpdate["TIME_KEEPING_AM"] = all_timecheck[0];
                        rowUpdate["TIME_KEEPING_PM"] = all_timecheck[0];
                        rowUpdate["TIME_KEEPING_OUT"] = all_timecheck[0];
                        time_Show_Inout[0] = all_timecheck[0];
                    }
                    else
                    {
                        // In the default case the row shows the incoming times unchanged. DAKHKH
                        // and DAKHVR are filled only when the array has exactly four entries.
                        rowUpdate["TIME_KEEPING_IN"] = time_Show_Inout[0];
                        rowUpdate["TIME_KEEPING_AM"] = time_Show_Inout[1];
                        rowUpdate["TIME_KEEPING_PM"] = time_Show_Inout[2];
                        rowUpdate["TIME_KEEPING_OUT"] = time_Show_Inout[3];
                        if (time_Show_Inout.Count() == 4)
                        {
                            rowUpdate["DAKHKH"] = time_Show_Inout[0];
                            rowUpdate["DAKHVR"] = time_Show_Inout[3];
                        }
                    }

                    // Check is a clamped copy, so the displayed times in the row are not altered.
                    // In slots 0 and 2 are raised to their reference only when set: with a start
                    // of 08:00, an in punch of 07:45 becomes 08:00. Out slots 1 and 3 are lowered
                    // to their reference: with an end of 17:00, an out punch of 17:30 becomes
                    // 17:00.
                    DateTime[] Check = new DateTime[4];
                    Check[0] = time_Show_Inout[0];
                    Check[1] = time_Show_Inout[1];
                    Check[2] = time_Show_Inout[2];
                    Check[3] = time_Show_Inout[3];

                    if (Check[0].CompareTo(GARRERIAMain.DATETIME_MIN) > 0)
                    {
                        if (Check[0].CompareTo(time_Of_LOT[0]) < 0)
                        {
                            Check[0] = time_Of_LOT[0];
                        }
                    }
                    if (Check[1].CompareTo(time_Of_LOT[1]) > 0)
                    {
                        Check[1] = time_Of_LOT[1];
                    }
                    if (Check[2].CompareTo(GARRERIAMain.DATETIME_MIN) > 0)
                    {
                        if (Check[2].CompareTo(time_Of_LOT[2]) < 0)
                        {
                            Check[2] = time_Of_LOT[2];
                        }
                    }
                    if (Check[3].CompareTo(time_Of_LOT[3]) > 0)
                    {
                        Check[3] = time_Of_LOT[3];
                    }

                    //Tinh So lan cham vao ra
                    int punchCount = 0;
                    // punchCount is the number of set slots among the four (0–4) and decides which
                    // half-days count as worked.
                    for (int i = 0; i < Check.Length; i++)
                    {
                        // GARRERIAMain.DATETIME_MIN marks an empty slot throughout this method,
                        // and every set and unset test compares against it.
                        if (Check[i].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                        {
                            punchCount = punchCount + 1;
                        }
                    }

                    #region 1: Tinh So lan cham vao ra

                    // With all four slots set, both halves are marked worked. If work_time is zero
                    // or negative they are marked No_Work, so four punches alone do not make a
                    // worked day.
                    if (punchCount == 4)
                    {
                        if (Convert.ToBoolean(MathUtils.LessThanOrEqual(work_time, decimal.Zero)))
                        {
                            rowUpdate["MORNING_CODE"] = No_Work;
                            rowUpdate["AFTERNOON_CODE"] = No_Work;
                        }
                        else
                        {
                            rowUpdate["MORNING_CODE"] = Is_Working;
                            rowUpdate["AFTERNOON_CODE"] = Is_Working;
                        }
                    }
                    else if (punchCount == 2)
                    {
                        // With two slots, only the pair of slots 0 and 1 marks the morning as
                        // worked. Any other pair, such as slots 0 and 3 or slots 2 and 3, marks
                        // the afternoon as worked and gives the morning keyWork.
                        if (Check[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 && Check[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                        {
                            rowUpdate["MORNING_CODE"] = Is_Working;
                            rowUpdate["AFTERNOON_CODE"] = keyWork;
                        }
                        else
                        {
                            rowUpdate["MORNING_CODE"] = keyWork;
                            rowUpdate["AFTERNOON_CODE"] = Is_Working;
                        }
                    }
                    else if (punchCount == 3)
                    {
                        // With three slots where 0 and 1 are set, the afternoon gets key. It gets
                        // Not_Yet instead if the midday reference time_Of_LOT[1] is set and still
                        // ahead of the server time.
                        if (Check[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 && Check[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                        {
                            rowUpdate["MORNING_CODE"] = Is_Working;
                            rowUpdate["AFTERNOON_CODE"] = key;

                            if (time_Of_LOT[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 && dateTimeServer.CompareTo(time_Of_LOT[1]) < 0)
                            {
                                rowUpdate["AFTERNOON_CODE"] = Not_Yet;
                            }
                        }
                        else if (Check[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 && Check[3].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                        {
                            // With slots 2 and 3 set and one of the morning slots missing, the
                            // morning gets key and the afternoon counts as worked.
                            rowUpdate["MORNING_CODE"] = key;
                            rowUpdate["AFTERNOON_CODE"] = Is_Working;
                        }
                        else if (is_work_inout)
                        {
                            rowUpdate["MORNING_CODE"] = keyWork;
                            rowUpdate["AFTERNOON_CODE"] = keyWork;
                        }
                        else if (MathUtils.GreaterThan(work_time, decimal.Zero))
                        {
                            rowUpdate["MORNING_CODE"] = Is_Working;
                            rowUpdate["AFTERNOON_CODE"] = Is_Working;
                        }
                        else
                        {
                            rowUpdate["MORNING_CODE"] = keyWork;
                            rowUpdate["AFTERNOON_CODE"] = keyWork;
                        }
                    }
                    else if (punchCount == 1)
                    {
                        // One slot is not enough for worked time, so work_time is zeroed before
                        // the codes are chosen.
                        MathUtils.Set0(ref work_time);

                        // A lone morning slot gives the morning keyWork. The afternoon gets key,
                        // or Not_Yet if the midday reference is set and has not yet passed.
                        if (Check[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 || Check[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                        {
                            rowUpdate["MORNING_CODE"] = keyWork;
                            rowUpdate["AFTERNOON_CODE"] = key;
                            if (time_Of_LOT[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 && dateTimeServer.CompareTo(time_Of_LOT[1]) < 0)
                            {
                                rowUpdate["AFTERNOON_CODE"] = Not_Yet;
                            }
                        }
                        else
                        {
                            // A lone afternoon slot gives the morning key and the afternoon
                            // keyWork.
                            rowUpdate["MORNING_CODE"] = key;
                            rowUpdate["AFTERNOON_CODE"] = keyWork;
                        }
                    }
                    else
                    {
                        // With no punches at all, a normal workday is marked Not_Yet in both
                        // halves before the first reference time. It is marked Not_Yet only in the
                        // afternoon before a set midday reference, and key in both halves after
                        // that. DayOff and Holiday days always get key in both halves.
                        MathUtils.Set0(ref work_time);
                        if (TextUtils.Compare(key, HourWorkStep))
                        {
                            if (dateTimeServer.CompareTo(time_Of_LOT[0]) < 0)
                            {
                                rowUpdate["MORNING_CODE"] = Not_Yet;
                                rowUpdate["AFTERNOON_CODE"] = Not_Yet;
                            }
                            else if (time_Of_LOT[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 && dateTimeServer.CompareTo(time_Of_LOT[1]) < 0)
                            {
                                rowUpdate["MORNING_CODE"] = key;
                                rowUpdate["AFTERNOON_CODE"] = Not_Yet;
                            }
                            else
                            {
                                rowUpdate["MORNING_CODE"] = key;
                                rowUpdate["AFTERNOON_CODE"] = key;
                            }
                        }
                        else
                        {
                            rowUpdate["MORNING_CODE"] = key;
                            rowUpdate["AFTERNOON_CODE"] = key;
                        }
                    }

                    #endregion

                    #region 2: Tính công/Tính số giờ đi muộn - về sớm nếu có

                    // A negative work_time from Cal_WT or Cal_WT_In_Lot is clamped to zero, so the
                    // tests below only see zero or positive values.
                    if (MathUtils.LessThanOrEqual(work_time, decimal.Zero))
                    {
                        MathUtils.Set0(ref work_time);
                    }

                    // The detailed calculation runs when time was worked, or when at least two
                    // slots are set and the last reference time has passed. Otherwise the else
                    // branch further down only records late and early minutes.
                    if (Convert.ToBoolean(MathUtils.GreaterThan(work_time, decimal.Zero)) || ((punchCount > 1) && (time_Of_LOT[3].CompareTo(dateTimeServer) < 0)))
                    {
                        // These extra shift columns are read only on this path. A DBNull in any of
                        // them throws into the catch block.
                        bool Round_Down_Time = Convert.ToBoolean(rowShiftInfo["ROUND_DOWN_TIME"]);
                        bool RouteToTime2 = Convert.ToBoolean(rowShiftInfo["Route_To_Time_2"]);
                        short Note_06 = Convert.ToInt16(rowShiftInfo["Note_06"]);
                        short Route_Back_Day_16 = Convert.ToInt16(rowShiftInfo["Route_Back_Day_16"]);
                        decimal Shift_Half_Work = Convert.ToDecimal(rowShiftInfo["Shift_Half_Work"]);
                        decimal Shift_Work = Convert.ToDecimal(rowShiftInfo["Shift_Work"]);
                        decimal Shift_Work_2 = Convert.ToDecimal(rowShiftInfo["Shift_Work_2"]);
                        decimal Wtime1 = Convert.ToDecimal(rowShiftInfo["Wtime1"]);
                        decimal Wtime2 = Convert.ToDecimal(rowShiftInfo["Wtime2"]);

                        // A shortfall no larger than der_day/60 hours is rounded up to the target
                        // der_hour minus reduce_time. For example, with a target of 8 and der_day
                        // of 15 the tolerance is 0.25 h, so 7.8 becomes 8 while 7.7 stays.
                        if (MathUtils.LessThan(work_time, MathUtils.Sub(der_hour, reduce_time)))
                        {
                            if (MathUtils.LessThanOrEqual(MathUtils.Sub(der_hour, reduce_time), MathUtils.Add(work_time, der_day / 60)))
                            {
                                work_time = MathUtils.Sub(der_hour, reduce_time);
                            }
                        }
                        // CONG is capped at the target only when reduce_time is above zero. With a
                        // target of 7 from der_hour 8 and reduce_time 1, a work_time of 7.5 is
                        // stored as 7. With reduce_time 0, a work_time of 8.5 is stored unchanged.
                        if (MathUtils.GreaterThan(reduce_time, decimal.Zero) && MathUtils.GreaterThan(work_time, MathUtils.Sub(der_hour, reduce_time)))
                        {
                            rowUpdate["CONG"] = MathUtils.Sub(der_hour, reduce_time);
                        }
                        else
                        {
                            rowUpdate["CONG"] = work_time;
                        }

                        // Late and early minutes are computed only for worked time on a normal
                        // workday whose shift does not have CHECK_IN_OUT set.
                        if (MathUtils.GreaterThan(work_time, decimal.Zero) && !check_in_out && !TextUtils.Compare(key_type, Hr_Workday_Type.DayOff) && !TextUtils.Compare(key_type, Hr_Workday_Type.Holiday))
                        {
                            // Morning lateness is the in punch minus the first reference, in whole
                            // minutes through ToMinutes. A negative interval_KT moves the
                            // reference earlier: with a start of 08:00 and interval_KT of -5, a
                            // punch at 08:12 gives 17 minutes.
                            if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                            {
                                int SO_PHUT_DI_MUON_SANG = 0;
                                int SO_PHUT_DI_MUON_CHIEU = 0;

                                // di muon buoi sang
                                if (interval_KT >= 0)
                                {
                                    SO_PHUT_DI_MUON_SANG = ToMinutes(time_Show_Inout[0] - time_Of_LOT[0]);
                                }
                                else
                                {
                                    SO_PHUT_DI_MUON_SANG = ToMinutes(time_Show_Inout[0] - time_Of_LOT[0].AddMinutes(interval_KT));
                                }

                                // di muon buoi chieu
                                if (is_time_all_day)
                                {
                                    // For all-day shifts, lateness from the afternoon in punch
                                    // against time_Of_LOT[2] is also computed, using the same
                                    // interval_KT shift.
                                    if (time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                    {
                                        if (interval_KT >= 0)
                                        {
                                            SO_PHUT_DI_MUON_CHIEU = ToMinutes(time_Show_Inout[2] - time_Of_LOT[2]);
                                        }
                                        else
                                        {
                                            SO_PHUT_DI_MUON_CHIEU = ToMinutes(time_Show_Inout[2] - time_Of_LOT[2].AddMinutes(interval_KT));
                                        }
                                    }

                                    // When both halves are late they are summed into the morning
                                    // value, so DI_MUON_ holds one total. For example, 10 and 5
                                    // minutes give 15.
                                    if (SO_PHUT_DI_MUON_SANG > 0 && SO_PHUT_DI_MUON_CHIEU > 0)
                                    {
                                        SO_PHUT_DI_MUON_SANG = SO_PHUT_DI_MUON_SANG + SO_PHUT_DI_MUON_CHIEU;
                                    }
                                }

                                // RouteToTime2 is raised when lateness exceeds interval_KT. For a
                                // non-negative interval it is raised only if work_time is still
                                // below the target, so lateness absorbed by the der_day tolerance
                                // is not flagged.
                                if (SO_PHUT_DI_MUON_SANG > 0)
                                {
                                    rowUpdate["DI_MUON_"] = SO_PHUT_DI_MUON_SANG;
                                    if (SO_PHUT_DI_MUON_SANG > interval_KT)
                                    {
                                        if (interval_KT >= 0)
                                        {
                                            if (MathUtils.LessThan(work_time, MathUtils.Sub(der_hour, reduce_time)))
                                            {
                                                rowUpdate["RouteToTime2"] = 1;
                                            }
                                        }
                                        else
                                        {
                                            rowUpdate["RouteToTime2"] = 1;
                                        }
                                    }
                                }
                                else if (SO_PHUT_DI_MUON_CHIEU > 0)
                                {
                                    // The afternoon value is used alone only when the morning
                                    // value is not positive.
                                    rowUpdate["DI_MUON_"] = SO_PHUT_DI_MUON_CHIEU;
                                    if (SO_PHUT_DI_MUON_CHIEU > interval_KT)
                                    {
                                        if (interval_KT >= 0)
                                        {
                                            if (MathUtils.LessThan(work_time, MathUtils.Sub(der_hour, reduce_time)))
                                            {
                                                rowUpdate["RouteToTime2"] = 1;
                                            }
                                        }
                                        else
                                        {
                                            rowUpdate["RouteToTime2"] = 1;
                                        }
                                    }
                                }

                                // A negative morning value means an early arrival, which is stored
                                // in DEN_SOM_ as positive minutes.
                                if (SO_PHUT_DI_MUON_SANG < 0)
                                {
                                    rowUpdate["DEN_SOM_"] = -SO_PHUT_DI_MUON_SANG;
                                }
                            }
                            else if (time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                            {
                                // With no in punch but an afternoon punch, the whole morning
                                // counts as lateness unless leave_reason_id_1 is a leave. For
                                // example, with a morning of 08:00 to 12:00 and an afternoon
                                // reference of 13:00, a punch at 13:10 gives 240 + 10 = 250
                                // minutes.
                                int SO_PHUT_DI_MUON = 0;

                                // With a morning leave reason only the afternoon lateness counts.
                                // A negative result is written to DEN_SOM_ below.
                                if (!TextUtils.Compare(leave_reason_id_1, string.Empty) && CheckIsLeave(dataSet, leave_reason_id_1))
                                {
                                    if (interval_KT >= 0)
                                    {
                                        SO_PHUT_DI_MUON = ToMinutes(time_Show_Inout[2] - time_Of_LOT[2]);
                                    }
                                    else
                                    {
                                        SO_PHUT_DI_MUON = ToMinutes(time_Show_Inout[2] - time_Of_LOT[2].AddMinutes(interval_KT));
                                    }
                                }
                                else if (time_Show_Inout[2].CompareTo(time_Of_LOT[2]) > 0)
                                {
                                    if (interval_KT >= 0)
                                    {
                                        SO_PHUT_DI_MUON = ToMinutes(time_Of_LOT[1] - time_Of_LOT[0]) + ToMinutes(time_Show_Inout[2] - time_Of_LOT[2]);
                                    }
                                    else
                                    {
                                        SO_PHUT_DI_MUON = ToMinutes(time_Of_LOT[1] - time_Of_LOT[0]) + ToMinutes(time_Show_Inout[2] - time_Of_LOT[2].AddMinutes(interval_KT));
                                    }
                                }
                                else if (interval_KT >= 0)
                                {
                                    SO_PHUT_DI_MUON = ToMinutes(time_Of_LOT[1] - time_Of_LOT[0]);
                                }
                                else
                                {
                                    SO_PHUT_DI_MUON = ToMinutes(time_Of_LOT[1] - time_Of_LOT[0].AddMinutes(interval_KT));
                                }

                                // Here the flag is raised whenever the minutes exceed interval_KT,
                                // with no work-time condition. A value of zero or below writes its
                                // negation, which can be 0, to DEN_SOM_.
                                if (SO_PHUT_DI_MUON > 0)
                                {
                                    rowUpdate["DI_MUON_"] = SO_PHUT_DI_MUON;
                                    if (SO_PHUT_DI_MUON > interval_KT)
                                    {
                                        rowUpdate["RouteToTime2"] = 1;
                                    }
                                }
                                else
                                {
                                    rowUpdate["DEN_SOM_"] = -SO_PHUT_DI_MUON;
                                }
                            }

                            // The leave difference is the out punch minus the last reference. A
                            // negative interval_KT2 moves the reference later: with an end of
                            // 17:00 and interval_KT2 of -5, leaving at 17:00 gives -5, which is 5
                            // minutes early.
                            if (time_Show_Inout[3].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                            {
                                int SO_PHUT_VE = 0;
                                int SO_PHUT_NGHI_TRUA = 0;
                                int SO_PHUT_VE_MUON = 0;
                                int SO_PHUT_VE_SOM = 0;

                                if (interval_KT2 >= 0)
                                {
                                    // For the two customer codes tested here, with four slots and
                                    // an afternoon in punch, the out punch records neither a late
                                    // stay nor an early leave.
                                    if (garreriaMain.Customer == CustomerCode.MIC && time_Show_Inout.Count() == 4 && time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                    {
                                        SO_PHUT_VE = 0;
                                    }
                                    else if (garreriaMain.Customer == CustomerCode.CEN && time_Show_Inout.Count() == 4 && time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                    {
                                        SO_PHUT_VE = 0;
                                    }
                                    else
                                    {
                                        SO_PHUT_VE = ToMinutes(time_Show_Inout[3] - time_Of_LOT[3]);
                                    }
                                }
                                else
                                {
                                    SO_PHUT_VE = ToMinutes(time_Show_Inout[3] - time_Of_LOT[3].AddMinutes(-interval_KT2));
                                }

                                // Note_06 is the minimum late stay that counts. With Note_06 at
                                // 10, a value of 7 records nothing, 15 records a 15-minute late
                                // stay, and any negative value is an early leave.
                                if (SO_PHUT_VE >= Note_06)
                                {
                                    SO_PHUT_VE_MUON = SO_PHUT_VE;
                                }
                                else if (SO_PHUT_VE < 0)
                                {
                                    SO_PHUT_VE_SOM = SO_PHUT_VE;
                                }

                                // For all-day shifts the midday out punch is compared with
                                // time_Of_LOT[1] and added to the same late-stay or early-leave
                                // totals. Values between 0 and Note_06 are dropped.
                                if (is_time_all_day)
                                {
                                    if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                    {
                                        if (interval_KT >= 0)
                                        {
                                            SO_PHUT_NGHI_TRUA = ToMinutes(time_Show_Inout[1] - time_Of_LOT[1]);
                                        }
                                        else
                                        {
                                            SO_PHUT_NGHI_TRUA = ToMinutes(time_Show_Inout[1] - time_Of_LOT[1].AddMinutes(-interval_KT2));
                                        }
                                    }
                                    if (SO_PHUT_NGHI_TRUA >= Note_06)
                                    {
                                        SO_PHUT_VE_MUON += SO_PHUT_NGHI_TRUA;
                                    }
                                    else if (SO_PHUT_NGHI_TRUA < 0)
                                    {
                                        SO_PHUT_VE_SOM += SO_PHUT_NGHI_TRUA;
                                    }
                                    else
                                    {
                                        SO_PHUT_NGHI_TRUA = 0;
                                    }
                                }

                                // VE_MUON_ is written even when it is 0, which overwrites any
                                // earlier value in the row.
                                if (SO_PHUT_VE_MUON >= 0)
                                {
                                    rowUpdate["VE_MUON_"] = SO_PHUT_VE_MUON;
                                }
                                // An early leave longer than interval_KT2 raises Route_To_Time_2.
                                // For a non-negative interval, that happens only if work_time is
                                // below the target.
                                if (SO_PHUT_VE_SOM < 0)
                                {
                                    rowUpdate["VE_SOM_"] = -SO_PHUT_VE_SOM;
                                    if (-SO_PHUT_VE_SOM > interval_KT2)
                                    {
                                        if (interval_KT2 >= 0)
                                        {
                                            if (MathUtils.LessThan(work_time, MathUtils.Sub(der_hour, reduce_time)))
                                            {
                                                rowUpdate["Route_To_Time_2"] = 1;
                                            }
                                        }
                                        else
                                        {
                                            rowUpdate["Route_To_Time_2"] = 1;
                                        }
                                    }
                                }
                            }
                            else if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                            {
                                // With no out punch but a midday out punch, the missing afternoon
                                // counts as early leave unless leave_reason_id_2 is a leave. For
                                // example, an afternoon of 13:00 to 17:00 gives -240, and a midday
                                // out at 11:50 against 12:00 adds -10, so VE_SOM_ becomes 250.
                                int SO_PHUT_VE_SOM_TRUA = 0;

                                if (!TextUtils.Compare(leave_reason_id_2, string.Empty) && CheckIsLeave(dataSet, leave_reason_id_2))
                                {
                                    if (interval_KT2 >= 0)
                                    {
                                        SO_PHUT_VE_SOM_TRUA = ToMinutes(time_Show_Inout[1] - time_Of_LOT[1]);
                                    }
                                    else
                                    {
                                        SO_PHUT_VE_SOM_TRUA = ToMinutes(time_Show_Inout[1] - time_Of_LOT[1].AddMinutes(-interval_KT2));
                                    }
                                }
                                else if (time_Show_Inout[1].CompareTo(time_Of_LOT[1]) < 0)
                                {
                                    if (interval_KT2 >= 0)
                                    {
                                        SO_PHUT_VE_SOM_TRUA = ToMinutes(time_Of_LOT[2] - time_Of_LOT[3]) + ToMinutes(time_Show_Inout[1] - time_Of_LOT[1]);
                                    }
                                    else
                                    {
                                        SO_PHUT_VE_SOM_TRUA = ToMinutes(time_Of_LOT[2] - time_Of_LOT[3]) + ToMinutes(time_Show_Inout[1] - time_Of_LOT[1].AddMinutes(-interval_KT2));
                                    }
                                }
                                else if (interval_KT >= 0)
                                {
                                    SO_PHUT_VE_SOM_TRUA = ToMinutes(time_Of_LOT[2] - time_Of_LOT[3]);
                                }
                                else
                                {
                                    SO_PHUT_VE_SOM_TRUA = ToMinutes(time_Of_LOT[2] - time_Of_LOT[3].AddMinutes(-interval_KT2));
                                }

                                // Only negative values are early leaves. A midday punch at or
                                // after its reference, with the afternoon covered by a leave,
                                // writes nothing.
                                if (SO_PHUT_VE_SOM_TRUA < 0)
                                {
                                    rowUpdate["VE_SOM_"] = -SO_PHUT_VE_SOM_TRUA;
                                    if (-SO_PHUT_VE_SOM_TRUA > interval_KT2)
                                    {
                                        rowUpdate["Route_To_Time_2"] = 1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // On this path no time was worked but the shift is over, so CONG and
                            // work_time are zero. Only an all-day late stay measured from the out
                            // punch is recorded.
                            rowUpdate["CONG"] = 0;
                            MathUtils.Set0(ref work_time);
                            MathUtils.Set0(ref _SO_PHUT_VE_MUON);

                            if (is_time_all_day)
                            {
                                if (time_Show_Inout[3].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                {
                                    if (interval_KT >= 0)
                                    {
                                        _SO_PHUT_VE_MUON = ToMinutes(time_Show_Inout[3] - time_Of_LOT[3]);
                                    }
                                    else
                                    {
                                        _SO_PHUT_VE_MUON = ToMinutes(time_Show_Inout[3] - time_Of_LOT[3].AddMinutes(-interval_KT2));
                                    }
                                }
                            }
                            // Because the value starts at zero, VE_MUON_ is written as 0 unless an
                            // all-day out punch gives a negative difference.
                            if (MathUtils.GreaterThanOrEqual(_SO_PHUT_VE_MUON, decimal.Zero))
                            {
                                rowUpdate["VE_MUON_"] = _SO_PHUT_VE_MUON;
                            }
                        }

                        // cong_ngay is work_time capped at the target der_hour minus reduce_time,
                        // and it decides the day value NGAY_CONG.
                        decimal cong_ngay = work_time;
                        if (MathUtils.GreaterThanOrEqual(cong_ngay, MathUtils.Sub(der_hour, reduce_time)))
                        {
                            cong_ngay = MathUtils.Sub(der_hour, reduce_time);
                        }
                        // When Shift_Work, Shift_Work_2 and der_hour are all positive, NGAY_CONG
                        // takes one of two tier values. For example, with Shift_Work 4,
                        // Shift_Work_2 7, Wtime1 0.5, Wtime2 1 and a target of 8, 5 h gives 0.5,
                        // 7.5 h gives 1 and 3 h gives 0.
                        if (MathUtils.GreaterThan(Shift_Work, decimal.Zero) && MathUtils.GreaterThan(Shift_Work_2, decimal.Zero) && MathUtils.GreaterThan(der_hour, decimal.Zero))
                        {
                            if (MathUtils.LessThan(Wtime1, Wtime2))
                            {
                                if (MathUtils.GreaterThanOrEqual(cong_ngay, Shift_Work) && MathUtils.LessThan(cong_ngay, Shift_Work_2))
                                {
                                    rowUpdate["NGAY_CONG"] = Wtime1;
                                }
                                else if (MathUtils.GreaterThanOrEqual(cong_ngay, Shift_Work_2) && MathUtils.LessThanOrEqual(cong_ngay, MathUtils.Sub(der_hour, reduce_time)))
                                {
                                    rowUpdate["NGAY_CONG"] = Wtime2;
                                }
                                else
                                {
                                    rowUpdate["NGAY_CONG"] = 0;
                                }
                            }
                            else
                            {
                                // When Wtime1 is not below Wtime2, the higher tier is tested
                                // first. The lower tier then ends at Shift_Work_2 minus
                                // reduce_time instead of at Shift_Work_2.
                                if (MathUtils.GreaterThanOrEqual(cong_ngay, Shift_Work_2) && MathUtils.LessThanOrEqual(cong_ngay, MathUtils.Sub(der_hour, reduce_time)))
                                {
                                    rowUpdate["NGAY_CONG"] = Wtime2;
                                }
                                else if (MathUtils.GreaterThanOrEqual(cong_ngay, Shift_Work) && MathUtils.LessThan(cong_ngay, MathUtils.Sub(Shift_Work_2, reduce_time)))
                                {
                                    rowUpdate["NGAY_CONG"] = Wtime1;
                                }
                                else
                                {
                                    rowUpdate["NGAY_CONG"] = 0;
                                }
                            }
                        }
                        else if (MathUtils.GreaterThan(MathUtils.Sub(der_hour, reduce_time), decimal.Zero))
                        {
                            // Without tiers the day value is proportional and rounded to
                            // sothapphanWT decimals. For example, 6 h against a target of 8 gives
                            // 0.75. If the target is not positive, NGAY_CONG is left unchanged.
                            rowUpdate["NGAY_CONG"] = Functions.Round(cong_ngay / MathUtils.Sub(der_hour, reduce_time), sothapphanWT);
                        }

                        // Overtime is computed only on this path, after CONG and NGAY_CONG are
                        // set. It receives the Note_06, Route_Back_Day_16 and Shift_Half_Work
                        // values read above.
                        UpdateOverTime(garreriaMain, dataSet, rowFrames, rowShiftInfo, rowUpdate, all_timecheck, set_als_in_out, is_time_all_day, Note_06, Route_Back_Day_16, Shift_Half_Work);
                    }
                    else if (Convert.ToBoolean(MathUtils.LessThanOrEqual(work_time, decimal.Zero)))
                    {
                        // This branch runs when no time was worked and the detailed path did not
                        // apply. It records late and early minutes only on normal workdays, and
                        // only while the shift is still running or when the shift has IS_PRIORITY
                        // set.
                        if (!TextUtils.Compare(key_type, Hr_Workday_Type.DayOff) && !TextUtils.Compare(key_type, Hr_Workday_Type.Holiday))
                        {
                            if (time_Of_LOT[3].CompareTo(dateTimeServer) > 0 || is_priority)
                            {
                                if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                {
                                    int so_phut_di_muon = 0;
                                    if (interval_KT >= 0)
                                    {
                                        so_phut_di_muon = ToMinutes(time_Show_Inout[0] - time_Of_LOT[0]);
                                    }
                                    else
                                    {
                                        so_phut_di_muon = ToMinutes(time_Show_Inout[0] - time_Of_LOT[0].AddMinutes(interval_KT));
                                    }
                                    if (so_phut_di_muon > 0)
                                    {
                                        rowUpdate["DI_MUON_"] = so_phut_di_muon;
                                        // The added interval_KT cancels on both sides, so the flag
                                        // is set when the minutes exceed interval_KT.
                                        if (so_phut_di_muon + interval_KT > interval_KT + interval_KT)
                                        {
                                            rowUpdate["RouteToTime2"] = 1;
                                        }
                                    }
                                    else
                                    {
                                        rowUpdate["DEN_SOM_"] = -so_phut_di_muon;
                                    }
                                }
                                else if (time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                {
                                    // This mirrors the afternoon-only lateness above: the full
                                    // morning span counts unless leave_reason_id_1 is a leave.
                                    int so_phut_di_muon_chieu = 0;
                                    if (!TextUtils.Compare(leave_reason_id_1, string.Empty) && CheckIsLeave(dataSet, leave_reason_id_1))
                                    {
                                        if (interval_KT >= 0)
                                        {
                                            so_phut_di_muon_chieu = ToMinutes(time_Show_Inout[2] - time_Of_LOT[2]);
                                        }
                                        else
                                        {
                                            so_phut_di_muon_chieu = ToMinutes(time_Show_Inout[2] - time_Of_LOT[2].AddMinutes(interval_KT));
                                        }
                                    }
                                    else if (time_Show_Inout[2].CompareTo(time_Of_LOT[2]) > 0)
                                    {
                                        if (interval_KT >= 0)
                                        {
                                            so_phut_di_muon_chieu = ToMinutes(time_Of_LOT[1] - time_Of_LOT[0]) + ToMinutes(time_Show_Inout[2] - time_Of_LOT[2]);
                                        }
                                        else
                                        {
                                            so_phut_di_muon_chieu = ToMinutes(time_Of_LOT[1] - time_Of_LOT[0]) + ToMinutes(time_Show_Inout[2] - time_Of_LOT[2].AddMinutes(interval_KT));
                                        }
                                    }
                                    else if (interval_KT >= 0)
                                    {
                                        so_phut_di_muon_chieu = ToMinutes(time_Of_LOT[1] - time_Of_LOT[0]);
                                    }
                                    else
                                    {
                                        so_phut_di_muon_chieu = ToMinutes(time_Of_LOT[1] - time_Of_LOT[0].AddMinutes(interval_KT));
                                    }

                                    if (so_phut_di_muon_chieu > 0)
                                    {
                                        rowUpdate["DI_MUON_"] = so_phut_di_muon_chieu;
                                        if (so_phut_di_muon_chieu > interval_KT)
                                        {
                                            rowUpdate["RouteToTime2"] = 1;
                                        }
                                    }
                                    else
                                    {
                                        rowUpdate["DEN_SOM_"] = -so_phut_di_muon_chieu;
                                    }
                                }

                                if (time_Show_Inout[3].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                {
                                    int so_phut_ve = 0;
                                    if (interval_KT2 >= 0)
                                    {
                                        // Unlike the detailed path, there is no Note_06 threshold
                                        // here. Any non-negative difference is stored as a late
                                        // stay.
                                        so_phut_ve = ToMinutes(time_Show_Inout[3] - time_Of_LOT[3]);
                                    }
                                    else
                                    {
                                        so_phut_ve = ToMinutes(time_Show_Inout[3] - time_Of_LOT[3].AddMinutes(-interval_KT2));
                                    }
                                    if (so_phut_ve >= 0)
                                    {
                                        rowUpdate["VE_MUON_"] = so_phut_ve;
                                    }
                                    else
                                    {
                                        rowUpdate["VE_SOM_"] = -so_phut_ve;
                                        // The added interval_KT2 cancels, so Route_To_Time_2 is
                                        // set when the early leave exceeds interval_KT2.
                                        if (-so_phut_ve + interval_KT2 > interval_KT2 + interval_KT2)
                                        {
                                            rowUpdate["Route_To_Time_2"] = 1;
                                        }
                                    }
                                }
                                else if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                {
                                    // This mirrors the midday early-leave rule: the full afternoon
                                    // span counts unless leave_reason_id_2 is a leave.
                                    int so_phut_ve_som = 0;
                                    if (!TextUtils.Compare(leave_reason_id_2, string.Empty) && CheckIsLeave(dataSet, leave_reason_id_2))
                                    {
                                        if (interval_KT2 >= 0)
                                        {
                                            so_phut_ve_som = ToMinutes(time_Show_Inout[1] - time_Of_LOT[1]);
                                        }
                                        else
                                        {
                                            so_phut_ve_som = ToMinutes(time_Show_Inout[1] - time_Of_LOT[1].AddMinutes(-interval_KT2));
                                        }
                                    }
                                    else if (time_Show_Inout[1].CompareTo(time_Of_LOT[1]) < 0)
                                    {
                                        if (interval_KT2 >= 0)
                                        {
                                            so_phut_ve_som = ToMinutes(time_Of_LOT[2] - time_Of_LOT[3]) + ToMinutes(time_Show_Inout[1] - time_Of_LOT[1]);
                                        }
                                        else
                                        {
                                            so_phut_ve_som = ToMinutes(time_Of_LOT[2] - time_Of_LOT[3]) + ToMinutes(time_Show_Inout[1] - time_Of_LOT[1].AddMinutes(-interval_KT2));
                                        }
                                    }
                                    else if (interval_KT >= 0)
                                    {
                                        so_phut_ve_som = ToMinutes(time_Of_LOT[2] - time_Of_LOT[3]);
                                    }
                                    else
                                    {
                                        so_phut_ve_som = ToMinutes(time_Of_LOT[2] - time_Of_LOT[3].AddMinutes(-interval_KT2));
                                    }

                                    if (so_phut_ve_som < 0)
                                    {
                                        rowUpdate["VE_SOM_"] = -so_phut_ve_som;
                                        if (-so_phut_ve_som > interval_KT2)
                                        {
                                            rowUpdate["Route_To_Time_2"] = 1;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Leave reasons are applied last, so they replace whatever codes region 1
                    // chose for that half-day.
                    if (CheckIsLeave(dataSet, leave_reason_id_1))
                    {
                        rowUpdate["MORNING_CODE"] = leave_reason_id_1;
                    }
                    if (CheckIsLeave(dataSet, leave_reason_id_2))
                    {
                        rowUpdate["AFTERNOON_CODE"] = leave_reason_id_2;
                    }

                    #endregion

                    #region 3: Trừ thời gian giảm trừ (reduce_time)
                    // The allowance reduce_time is in hours and is compared with minutes, so it is
                    // multiplied by 60. When the priority rule above has applied, reduce_time is
                    // already zero and this block is skipped.
                    if (MathUtils.GreaterThan(reduce_time, decimal.Zero))
                    {
                        if (!CheckIsPriorityAndOvrride(dataSet, leave_reason_other))
                        {
                            MathUtils.Set0(ref _SO_PHUT_TRU);
                            // The penalty minutes are late arrival plus early leave, each reduced
                            // by its interval when that interval is positive. For example,
                            // DI_MUON_ 20 and VE_SOM_ 25 with both intervals at 5 give 15 + 20 =
                            // 35.
                            _SO_PHUT_TRU = Convert.ToDecimal(rowUpdate["DI_MUON_"]);
                            if (interval_KT > 0)
                            {
                                _SO_PHUT_TRU = MathUtils.Sub(_SO_PHUT_TRU, interval_KT);
                            }
                            _SO_PHUT_TRU = MathUtils.Add(_SO_PHUT_TRU, Convert.ToDecimal(rowUpdate["VE_SOM_"]));
                            if (interval_KT2 > 0)
                            {
                                _SO_PHUT_TRU = MathUtils.Sub(_SO_PHUT_TRU, interval_KT2);
                            }
                            // When the penalty minutes fit inside the allowance, all late and
                            // early minutes and both flags are cleared in the else branch.
                            if (MathUtils.GreaterThan(_SO_PHUT_TRU, reduce_time * 60))
                            {
                                // When the late flag is set and the late minutes alone cover the
                                // allowance, the allowance is taken from DI_MUON_. The flag is
                                // cleared if what remains is below interval_KT, or is zero or less
                                // for a negative interval.
                                if (Convert.ToBoolean(rowUpdate["RouteToTime2"]) && MathUtils.GreaterThanOrEqual(Convert.ToDecimal(rowUpdate["DI_MUON_"]), reduce_time * 60))
                                {
                                    rowUpdate["DI_MUON_"] = MathUtils.Sub(Convert.ToDecimal(rowUpdate["DI_MUON_"]), reduce_time * 60);
                                    if (interval_KT >= 0)
                                    {
                                        if (MathUtils.LessThan(Convert.ToDecimal(rowUpdate["DI_MUON_"]), interval_KT))
                                        {
                                            rowUpdate["RouteToTime2"] = 0;
                                        }
                                    }
                                    else if (MathUtils.LessThanOrEqual(Convert.ToDecimal(rowUpdate["DI_MUON_"]), decimal.Zero))
                                    {
                                        rowUpdate["RouteToTime2"] = 0;
                                    }
                                }
                                else if (Convert.ToBoolean(rowUpdate["Route_To_Time_2"]) && MathUtils.GreaterThan(Convert.ToDecimal(rowUpdate["VE_SOM_"]), reduce_time * 60))
                                {
                                    rowUpdate["VE_SOM_"] = MathUtils.Sub(Convert.ToDecimal(rowUpdate["VE_SOM_"]), reduce_time * 60);
                                    if (interval_KT2 >= 0)
                                    {
                                        if (MathUtils.LessThan(Convert.ToDecimal(rowUpdate["VE_SOM_"]), interval_KT2))
                                        {
                                            rowUpdate["Route_To_Time_2"] = 0;
                                        }
                                    }
                                    else if (MathUtils.LessThanOrEqual(Convert.ToDecimal(rowUpdate["VE_SOM_"]), decimal.Zero))
                                    {
                                        rowUpdate["Route_To_Time_2"] = 0;
                                    }
                                }
                                else
                                {
                                    // When neither side covers the allowance alone, the excess
                                    // moves to lateness. For example, 35 penalty minutes with an
                                    // allowance of 30 give DI_MUON_ 5 and VE_SOM_ 0, with only the
                                    // late flag set.
                                    rowUpdate["VE_SOM_"] = 0;
                                    rowUpdate["Route_To_Time_2"] = 0;
                                    rowUpdate["DI_MUON_"] = MathUtils.Sub(_SO_PHUT_TRU, reduce_time * 60);
                                    rowUpdate["RouteToTime2"] = 1;
                                }
                            }
                            else
                            {
                                rowUpdate["RouteToTime2"] = 0;
                                rowUpdate["Route_To_Time_2"] = 0;
                                rowUpdate["DI_MUON_"] = 0;
                                rowUpdate["VE_SOM_"] = 0;
                            }
                        }
                    }

                    #endregion
                    #region 4: Tính số lần vi phạm trong ngày
                    // The counters are reset before they are derived, so a recomputed row does not
                    // keep counts from an earlier pass.
                    rowUpdate["VANG_MAT_N"] = 0;
                    rowUpdate["VANG_MAT_V"] = 0;
                    rowUpdate["OTN"] = 0;

                    // Counters are filled when either flag is set, when either half is Work, or
                    // when both halves are HourWorkStep. The flag columns hold 0 or 1 as written
                    // above.
                    if (Convert.ToBoolean(rowUpdate["RouteToTime2"]) || Convert.ToBoolean(rowUpdate["Route_To_Time_2"]) || TextUtils.Compare(rowUpdate["MORNING_CODE"].ToString(), Work) || TextUtils.Compare(rowUpdate["AFTERNOON_CODE"].ToString(), Work) || (TextUtils.Compare(rowUpdate["MORNING_CODE"].ToString(), HourWorkStep) && TextUtils.Compare(rowUpdate["AFTERNOON_CODE"].ToString(), HourWorkStep)))
                    {
                        if (Convert.ToBoolean(rowUpdate["RouteToTime2"]))
                        {
                            // A set flag converts to 1, so VANG_MAT_N is Factor_Day_Same_Month
                            // plus 1. VANG_MAT_V below follows the same rule using
                            // Factor_Day_Over_Month.
                            rowUpdate["VANG_MAT_N"] = Convert.ToInt32(rowShiftInfo["Factor_Day_Same_Month"]) + Convert.ToInt32(rowUpdate["RouteToTime2"]);
                        }
                        if (Convert.ToBoolean(rowUpdate["Route_To_Time_2"]))
                        {
                            rowUpdate["VANG_MAT_V"] = Convert.ToInt32(rowShiftInfo["Factor_Day_Over_Month"]) + Convert.ToInt32(rowUpdate["Route_To_Time_2"]);
                        }
                        if (TextUtils.Compare(rowUpdate["MORNING_CODE"].ToString(), Work) || TextUtils.Compare(rowUpdate["AFTERNOON_CODE"].ToString(), Work))
                        {
                            // OTN is Hour_Work plus Hour_Work_2 plus 1. It applies when either
                            // half is Work, or when both halves are HourWorkStep.
                            rowUpdate["OTN"] = Convert.ToInt32(rowShiftInfo["Hour_Work"]) + Convert.ToInt32(rowShiftInfo["Hour_Work_2"]) + 1;
                        }
                        else if (TextUtils.Compare(rowUpdate["MORNING_CODE"].ToString(), HourWorkStep))
                        {
                            if (TextUtils.Compare(rowUpdate["AFTERNOON_CODE"].ToString(), HourWorkStep))
                            {
                                rowUpdate["OTN"] = Convert.ToInt32(rowShiftInfo["Hour_Work"]) + Convert.ToInt32(rowShiftInfo["Hour_Work_2"]) + 1;
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception er)
            {
                // Errors are appended to msg on a new line with the employee id. Columns written
                // before the failure stay in the row.
                msg = string.Concat(new string[]
                {
                    msg,
                    System.Environment.NewLine,
                    "Error: ",
                    rowUpdate["EMPLOYEE_ID"].ToString(),
                    " - Msg: ",
                    er.Message
                });
            }
        }
    }
}
