/*
 * Recomputes one employee's daily timekeeping row from its punches, the shift's scheduled times
 * and the shift settings, and writes every result straight into rowUpdate. The punches to store
 * are chosen first, then the valid ones are counted to set the two status codes. Worktime, late
 * and early minutes with their flags, a work-day value and overtime (through CalculateOverTime)
 * follow. Later steps read back fields that earlier steps wrote, so leave reasons, the reduce_time
 * offset and the penalty points have to run last, in that order. Any exception is appended to msg
 * instead of propagating.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        #region Methods

        /// <summary>
        /// Works in place: rowUpdate receives every result, and because arrays are passed as
        /// references, changes made to time_Show_Inout are visible to the caller. time_Show_Inout
        /// holds four punches, stored in Braccheckin, Birestbeginin, Birestoutin and Braccheckout
        /// in that order. GARRERIAMain.DATETIME_MIN marks a missing punch. time_Of_LOT holds the
        /// scheduled times the punches are measured against, mostly at the same index. sothapphanWT
        /// is handed to the work-time and rounding helpers, and msg only grows.
        /// </summary>
        public static void UpdateTimeWorkEmployee(DataSet dataSet, DataRow rowUpdate, DataRow[] rowFrames,
            DataRow rowShiftInfo, DateTime[] all_timecheck, DateTime[] time_Show_Inout, decimal work_time,
            int sothapphanWT, DateTime[] time_Of_LOT, decimal reduce_time, string leave_reason_id_1,
            string leave_reason_id_2, string leave_reason_other, DateTime dateTimeServer, ref string msg)
        {
            // Declared outside the try so they exist for the whole method; overMinutes is filled
            // only in the branch without late and early checks, and totalLateEarly only in the
            // reduce_time step.
            decimal overMinutes = 0, totalLateEarly = 0;
            try
            {
                // A row whose RowState is Unchanged is skipped entirely, so the caller must have
                // modified or added the row for it to be recalculated; in that case nothing, msg
                // included, is changed.
                if (rowUpdate.RowState != DataRowState.Unchanged)
                {
                    // Shift settings are read once up front; a DBNull in any of these columns
                    // makes Convert throw, which drops to the catch at the end before anything is
                    // written to the row.
                    var minPrior = Convert.ToInt32(rowShiftInfo[Hr_Shift_Information.Min_Priority]);
                    var minLate = Convert.ToInt32(rowShiftInfo[Hr_Shift_Information.Min_Late]);
                    var minNotPaid = Convert.ToDecimal(rowShiftInfo[Hr_Shift_Information.Min_NotPaid]);
                    var isTakeBreaktime = Convert.ToBoolean(rowShiftInfo[Hr_Shift_Information.IsTakeBreaktime]);
                    var isPriorityBreakTime = Convert.ToBoolean(rowShiftInfo[Hr_Shift_Information.Is_Priority_Breaktime]);
                    var isSumContinuteLate = Convert.ToBoolean(rowShiftInfo[Hr_Shift_Information.IsSumContinuteLate]);
                    var isNightAfter = Convert.ToBoolean(rowShiftInfo[Hr_Shift_Information.IsNightAfter]);
                    var isReduceEarlyLeaved = Convert.ToBoolean(rowShiftInfo[Hr_Shift_Information.IsReducedEarlyLeaved]);
                    var isSumContinue_Early = Convert.ToBoolean(rowShiftInfo[Hr_Shift_Information.IsSumContinue_Early]);
                    var isShowLateEarly = Convert.ToBoolean(rowShiftInfo[Hr_Shift_Information.IsShowLateEarly]);
                    // limitedMinute minus reduce_time is the cap and the full-day target used
                    // throughout: the tolerance rule, the stored Worktime, the late and early
                    // flags and the work-day value all compare against it.
                    var limitedMinute = Convert.ToDecimal(rowShiftInfo[Hr_Shift_Information.Limited_Minute]);
                    var strWorkday_type = rowUpdate[Hr_Workday_Information.Hr_Workday_Type].ToString();

                    // Only when leave_reason_other is non-empty and CheckIsPriorityAndOvrride
                    // accepts it is the reduction folded into limitedMinute itself. reduce_time is
                    // then passed by reference to SetDefaultValueIsNull, so every later
                    // limitedMinute - reduce_time uses whatever value that call leaves.
                    if (leave_reason_other != string.Empty)
                        if (CheckIsPriorityAndOvrride(dataSet, leave_reason_other))
                        {
                            // Example: limitedMinute 8 with reduce_time 1 leaves a limit of 7 from
                            // here on.
                            limitedMinute -= reduce_time;
                            SetDefaultValueIsNull(ref reduce_time);
                        }

                    // Defaults before refinement: checkCode becomes Is_NotFinished while the last
                    // scheduled time is still after dateTimeServer. In the count branches below,
                    // checkCode mostly fills a status field when some punches exist but not
                    // enough, and tempCheckCode fills one whose side has no punches.
                    var checkCode = Is_NoAttend;
                    var tempCheckCode = Is_Absent;

                    // Ca chưa kết thúc
                    if (time_Of_LOT[time_Of_LOT.Length - 1].CompareTo(dateTimeServer) > 0)
                        checkCode = Is_NotFinished;
                    // The workday type is checked before the shift code: DayOff or Holiday from
                    // Hr_Workday_Type decides first, and STRIFT_CODE equal to Is_DayOff is only
                    // consulted for other types.
                    if (strWorkday_type.Equals(Hr_Workday_Type.DayOff)) tempCheckCode = Is_DayOff;
                    else if (strWorkday_type.Equals(Hr_Workday_Type.Holiday)) tempCheckCode = Is_Holiday;
                    else if (rowUpdate[Hr_Timework_TmpFields.STRIFT_CODE.FieldName].ToString()
                        .Equals(Is_DayOff)) tempCheckCode = Is_DayOff;

                    // The first of three ways to choose the punches written to the row. It needs
                    // isReduceEarlyLeaved and at least three raw punches, replaces punches with
                    // scheduled times, and recomputes work_time, so the caller's work_time is
                    // discarded.
                    if (isReduceEarlyLeaved && all_timecheck != null && all_timecheck.Length >= 3)
                    {
                        // When the first punch exists and is no later than time_Of_LOT[1], the
                        // first three punches are snapped to time_Of_LOT[0..2] and the last stays
                        // as punched. Example: with a schedule of 08:00, 12:00 and 13:00, a first
                        // punch at 08:20 becomes exactly 08:00, so no lateness is counted from it
                        // later.
                        if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) > 0 &&
                            time_Show_Inout[0].CompareTo(time_Of_LOT[1]) <= 0)
                        {
                            time_Show_Inout[0] = time_Of_LOT[0];
                            time_Show_Inout[1] = time_Of_LOT[1];
                            time_Show_Inout[2] = time_Of_LOT[2];

                            rowUpdate[Hr_Timework_TmpFields.Braccheckin.FieldName] = time_Show_Inout[0];
                            rowUpdate[Hr_Timework_TmpFields.Birestbeginin.FieldName] = time_Show_Inout[1];
                            rowUpdate[Hr_Timework_TmpFields.Birestoutin.FieldName] = time_Show_Inout[2];
                            rowUpdate[Hr_Timework_TmpFields.Braccheckout.FieldName] = time_Show_Inout[3];

                            // Work time is rebuilt from the snapped first punch and the real last
                            // punch against all four scheduled times.
                            work_time = Cal_WT_7Timeframes(time_Show_Inout[0], time_Show_Inout[3],
                                time_Of_LOT[0], time_Of_LOT[1], time_Of_LOT[2], time_Of_LOT[3], sothapphanWT);
                        }
                        else
                        {
                            // Otherwise the first punch becomes time_Of_LOT[1] in the array only,
                            // while the row stores DATETIME_MIN for the first two punches and
                            // time_Of_LOT[3] as the last. The late calculation below therefore
                            // measures from time_Of_LOT[1]: with a start at 08:00, 12:00 gives 240
                            // late minutes.
                            time_Show_Inout[0] = time_Of_LOT[1];
                            rowUpdate[Hr_Timework_TmpFields.Braccheckin.FieldName] = GARRERIAMain.DATETIME_MIN;
                            rowUpdate[Hr_Timework_TmpFields.Birestbeginin.FieldName] = GARRERIAMain.DATETIME_MIN;
                            rowUpdate[Hr_Timework_TmpFields.Birestoutin.FieldName] = time_Show_Inout[2];
                            rowUpdate[Hr_Timework_TmpFields.Braccheckout.FieldName] = time_Of_LOT[3];
                            // Work time here covers only the later part, computed from
                            // time_Of_LOT[1], the second punch, and time_Of_LOT[2] and [3].
                            work_time = Cal_WT_In_Lot(time_Show_Inout[0], time_Show_Inout[1], time_Of_LOT[2], time_Of_LOT[3],
                                sothapphanWT);
                        }
                    }
                    else if (isNightAfter && all_timecheck != null && all_timecheck.Length == 4)
                    {
                        // With isNightAfter and exactly four raw punches, the raw punches are
                        // stored as they are, but only the first is copied into time_Show_Inout.
                        // The other three entries keep their incoming values for the counting and
                        // minute calculations below.
                        rowUpdate[Hr_Timework_TmpFields.Braccheckin.FieldName] = all_timecheck[0];
                        rowUpdate[Hr_Timework_TmpFields.Birestbeginin.FieldName] = all_timecheck[1];
                        rowUpdate[Hr_Timework_TmpFields.Birestoutin.FieldName] = all_timecheck[2];
                        rowUpdate[Hr_Timework_TmpFields.Braccheckout.FieldName] = all_timecheck[3];

                        time_Show_Inout[0] = all_timecheck[0];
                    }
                    else
                    {
                        // Default case: the incoming time_Show_Inout is stored unchanged, and
                        // work_time keeps the caller's value.
                        rowUpdate[Hr_Timework_TmpFields.Braccheckin.FieldName] = time_Show_Inout[0];
                        rowUpdate[Hr_Timework_TmpFields.Birestbeginin.FieldName] = time_Show_Inout[1];
                        rowUpdate[Hr_Timework_TmpFields.Birestoutin.FieldName] = time_Show_Inout[2];
                        rowUpdate[Hr_Timework_TmpFields.Braccheckout.FieldName] = time_Show_Inout[3];
                    }

                    // dr is a clamped copy used only to count and locate valid punches. An early
                    // first punch is raised to time_Of_LOT[0], a late last punch is lowered to
                    // time_Of_LOT[3], and the middle punches are compared with time_Of_LOT[2].
                    var dr = new DateTime[4];
                    dr[0] = time_Show_Inout[0];
                    dr[1] = time_Show_Inout[1];
                    dr[2] = time_Show_Inout[2];
                    dr[3] = time_Show_Inout[3];

                    // The DATETIME_MIN guard keeps a missing first punch missing; without it,
                    // DATETIME_MIN would compare below time_Of_LOT[0], be replaced by it, and
                    // count as valid.
                    if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) > 0)
                        if (time_Show_Inout[0].CompareTo(time_Of_LOT[0]) < 0)
                            dr[0] = time_Of_LOT[0];


                    // A missing last punch is DATETIME_MIN and never compares greater, so it needs
                    // no guard.
                    if (time_Show_Inout[3].CompareTo(time_Of_LOT[3]) > 0)
                        dr[3] = time_Of_LOT[3];

                    // Guarded like the first punch, so an absent second punch is not turned into
                    // time_Of_LOT[2] and counted.
                    if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) > 0)
                        if (time_Show_Inout[1].CompareTo(time_Of_LOT[2]) < 0)
                            dr[1] = time_Of_LOT[2];
                    // An absent third punch needs no guard. When time_Of_LOT[2] is DATETIME_MIN,
                    // which the checks further down allow for, a present third punch is clamped to
                    // DATETIME_MIN and drops out of the count.
                    if (time_Show_Inout[2].CompareTo(time_Of_LOT[2]) > 0)
                        dr[2] = time_Of_LOT[2];

                    // số lần quẹt thẻ hợp lệ
                    var nNotBreakTime = 0;
                    // nNotBreakTime ends between 0 and 4 and selects the status branch; example:
                    // only a first and a last punch gives 2.
                    for (var i = 0; i < 4; i++)
                        if (dr[i].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                            nNotBreakTime += 1;

                    // All four punches present: both status fields get the same code, Is_Approved
                    // only when work_time is exactly zero and Is_Working otherwise, negative
                    // work_time included.
                    if (nNotBreakTime == 4)
                    {
                        if (work_time == decimal.Zero)
                        {
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = Is_Approved;
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = Is_Approved;
                        }
                        else
                        {
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = Is_Working;
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = Is_Working;
                        }
                    }
                    else if (nNotBreakTime == 3)
                    {
                        // Three punches: if both of the first two are present, the missing one is
                        // the third or fourth, so the second field gets checkCode; otherwise the
                        // first field does. Example: punches at 08:00, 12:00, none and 17:00 give
                        // Is_Working then checkCode.
                        if (dr[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 &&
                            dr[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                        {
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = Is_Working;
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = checkCode;
                        }
                        else
                        {
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = checkCode;
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = Is_Working;
                        }
                    }
                    else if (nNotBreakTime == 2)
                    {
                        // Two punches with the first pair present: the first field is Is_Working
                        // and the second is tempCheckCode, or Is_NotYet while dateTimeServer is
                        // still before a defined time_Of_LOT[2].
                        if (dr[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 &&
                            dr[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                        {
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = Is_Working;
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = tempCheckCode;
                            if (time_Of_LOT[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 &&
                                dateTimeServer.CompareTo(time_Of_LOT[2]) < 0)
                                rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = Is_NotYet;
                        }
                        else if (dr[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 &&
                                 dr[3].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                        {
                            // Only the later pair present: the mirror case, with tempCheckCode on
                            // the first field and Is_Working on the second.
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = tempCheckCode;
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = Is_Working;
                        }
                        else if (isTakeBreaktime)
                        {
                            // Any other pair, such as a first and a last punch, gives checkCode to
                            // both fields when isTakeBreaktime is set. Without that setting,
                            // positive work_time marks both fields Is_Working; otherwise both get
                            // checkCode.
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = checkCode;
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = checkCode;
                        }
                        else if (work_time > decimal.Zero)
                        {
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = Is_Working;
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = Is_Working;
                        }
                        else
                        {
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = checkCode;
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = checkCode;
                        }
                    }
                    else if (nNotBreakTime == 1)
                    {
                        // One punch: work_time is passed to SetDefaultValueIsNull before the
                        // status is chosen. A lone punch in the first two slots gives checkCode
                        // then tempCheckCode (or Is_NotYet before a defined time_Of_LOT[2]); a
                        // lone later punch gives the reverse.
                        SetDefaultValueIsNull(ref work_time);
                        if (dr[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 || dr[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                        {
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = checkCode;
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = tempCheckCode;
                            if (time_Of_LOT[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 &&
                                dateTimeServer.CompareTo(time_Of_LOT[2]) < 0)
                                rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = Is_NotYet;
                        }
                        else
                        {
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = tempCheckCode;
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = checkCode;
                        }
                    }
                    else
                    {
                        // No valid punch: work_time goes through SetDefaultValueIsNull. A DayOff
                        // or Holiday code is written to both fields, and only an ordinary absent
                        // day looks at the clock.
                        SetDefaultValueIsNull(ref work_time);
                        if (tempCheckCode.Equals(Is_Absent))
                        {
                            if (dateTimeServer.CompareTo(time_Of_LOT[0]) < 0) // chưa tới giờ vào ca
                            {
                                rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = Is_NotYet;
                                rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = Is_NotYet;
                            }
                            else if (time_Of_LOT[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 &&
                                     dateTimeServer.CompareTo(time_Of_LOT[2]) < 0)
                            {
                                // Example with a schedule of 08:00, 12:00, 13:00 and 17:00: at
                                // server time 07:00 both fields are Is_NotYet; at 10:00 they are
                                // Is_Absent and Is_NotYet; at 14:00 both are Is_Absent.
                                rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = tempCheckCode;
                                rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = Is_NotYet;
                            }
                            else
                            {
                                rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = tempCheckCode;
                                rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = tempCheckCode;
                            }
                        }
                        else
                        {
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = tempCheckCode;
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = tempCheckCode;
                        }
                    }

                    // A negative result from the work-time helpers is passed to
                    // SetDefaultValueIsNull before any comparison below uses it.
                    if (work_time < decimal.Zero)
                        SetDefaultValueIsNull(ref work_time);

                    // && binds tighter than ||, so this branch runs when work_time is positive, or
                    // when at least one valid punch exists and the scheduled end has already
                    // passed. A zero-hour day with punches is therefore still measured once the
                    // shift is over.
                    if (work_time > decimal.Zero ||
                        nNotBreakTime > 0 && time_Of_LOT[3].CompareTo(dateTimeServer) < 0)
                    {
                        // Read only inside this branch; like the earlier settings, a DBNull here
                        // ends in the catch, but by then the stored punches and status fields are
                        // already written.
                        var isOverTime = Convert.ToBoolean(rowShiftInfo[Hr_Shift_Information.IsOverTime]);
                        var isOverTimeBefore = Convert.ToBoolean(rowShiftInfo[Hr_Shift_Information.IsOverTimeBefore]);
                        var minOverTime = Convert.ToInt16(rowShiftInfo[Hr_Shift_Information.Min_OverTime]);
                        var overTimeType = Convert.ToInt16(rowShiftInfo[Hr_Shift_Information.OverTime_Type]);
                        var maxOverTime = Convert.ToDecimal(rowShiftInfo[Hr_Shift_Information.Max_OverTime]);
                        var minHalfWork = Convert.ToDecimal(rowShiftInfo[Hr_Shift_Information.Min_Half_Work]);
                        var minFullWork = Convert.ToDecimal(rowShiftInfo[Hr_Shift_Information.Min_Full_Work]);
                        var halfWorkValue = Convert.ToDecimal(rowShiftInfo[Hr_Shift_Information.Half_Work_Value]);
                        var fullWorkValue = Convert.ToDecimal(rowShiftInfo[Hr_Shift_Information.Full_Work_Value]);

                        // thiếu ít hơn thời gian cho phép thì tính đủ giờ
                        if (work_time < limitedMinute - reduce_time)
                        {
                            // A shortfall no larger than minNotPaid / 60 is forgiven by lifting
                            // work_time to the limit. Example: limit 8, reduce_time 0, minNotPaid
                            // 15 and work_time 7.8 give 8 <= 8.05, so work_time becomes 8. A
                            // work_time of 7.7 gives 7.95 and stays as it is.
                            if (limitedMinute - reduce_time <= work_time + minNotPaid / 60)
                                work_time = limitedMinute - reduce_time;
                        }

                        // Stored Worktime is capped at the limit only when reduce_time is
                        // positive; with reduce_time 0 any excess is stored as is. Example: limit
                        // 8, reduce_time 1 and work_time 7.5 store 7, while the local work_time
                        // stays 7.5 for the tests below.
                        if (reduce_time > decimal.Zero && work_time > limitedMinute - reduce_time)
                            rowUpdate[Hr_Timework_TmpFields.Worktime.FieldName] = limitedMinute - reduce_time;
                        else
                            rowUpdate[Hr_Timework_TmpFields.Worktime.FieldName] = work_time;

                        // Late and early minutes are measured only for positive work, on a day
                        // that is neither DayOff nor Holiday, and with isSumContinuteLate off. In
                        // every other case the else branch writes Worktime 0 over the value just
                        // stored.
                        if (work_time > decimal.Zero && !isSumContinuteLate &&
                            !strWorkday_type.Equals(Hr_Workday_Type.DayOff) &&
                            !strWorkday_type.Equals(Hr_Workday_Type.Holiday))
                        {
                            // tính đi trễ
                            if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                            {
                                // Positive inMinutes means lateness, and negative means an early
                                // arrival. A negative minPrior moves the reference start earlier:
                                // with 08:00 and minPrior -5 the reference is 07:55, so 08:03 is 8
                                // minutes late. With minPrior 5 it is 3 minutes, and the grace
                                // applies only in the flag test below.
                                var inMinutes = 0;
                                var breakInMinutes = 0;
                                if (minPrior >= 0)
                                    inMinutes = GetTotalMinutes(time_Show_Inout[0] - time_Of_LOT[0]);
                                else
                                    inMinutes = GetTotalMinutes(time_Show_Inout[0] - time_Of_LOT[0].AddMinutes(minPrior));

                                // With isSumContinue_Early, lateness after the break (third punch
                                // against time_Of_LOT[2]) is added only when both the start and
                                // the return are late. Example: 4 minutes late in the morning and
                                // 6 late after the break store 10.
                                if (isSumContinue_Early)
                                {
                                    if (time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                    {
                                        if (minPrior >= 0)
                                            breakInMinutes = GetTotalMinutes(time_Show_Inout[2] - time_Of_LOT[2]);
                                        else
                                            breakInMinutes = GetTotalMinutes(time_Show_Inout[2] -
                                                                             time_Of_LOT[2].AddMinutes(minPrior));
                                    }

                                    if (inMinutes > 0 && breakInMinutes > 0)
                                        inMinutes += breakInMinutes;
                                }

                                // Lateminute always gets the full minutes. The Isabsentlate1 flag
                                // needs more than minPrior minutes, and with a non-negative
                                // minPrior also a work_time still below the limit, so a shortfall
                                // already forgiven at the tolerance step raises no flag.
                                if (inMinutes > 0)
                                {
                                    rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName] = inMinutes;
                                    if (inMinutes > minPrior)
                                    {
                                        if (minPrior >= 0)
                                        {
                                            if (work_time < limitedMinute - reduce_time)
                                                rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName] = 1;
                                        }
                                        else
                                        {
                                            rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName] = 1;
                                        }
                                    }
                                }
                                else if (breakInMinutes > 0)
                                {
                                    rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName] = breakInMinutes;
                                    if (breakInMinutes > minPrior)
                                    {
                                        if (minPrior >= 0)
                                        {
                                            if (work_time < limitedMinute - reduce_time)
                                                rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName] = 1;
                                        }
                                        else
                                        {
                                            rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName] = 1;
                                        }
                                    }
                                }

                                // An early first punch is stored as a positive Earlyinminute. This
                                // runs independently of the lateness step, so an early start with
                                // a late return records both values.
                                if (inMinutes < 0)
                                    rowUpdate[Hr_Timework_TmpFields.Earlyinminute.FieldName] = -inMinutes;
                            }
                            else if (time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                            {
                                // No first punch but a third one, so lateness runs from the
                                // scheduled start. If CheckIsLeave recognises leave_reason_id_1,
                                // only the late return from the break counts. Otherwise the whole
                                // first part (time_Of_LOT[1] - time_Of_LOT[0]) is late, plus any
                                // late return: 08:00, 12:00, 13:00 and a return at 13:10 with
                                // minPrior 0 give 240 + 10 = 250.
                                var lateMinutes = 0;
                                if (leave_reason_id_1 != string.Empty && CheckIsLeave(dataSet, leave_reason_id_1))
                                {
                                    if (minPrior >= 0)
                                        lateMinutes = GetTotalMinutes(time_Show_Inout[2] - time_Of_LOT[2]);
                                    else
                                        lateMinutes = GetTotalMinutes(time_Show_Inout[2] - time_Of_LOT[2].AddMinutes(minPrior));
                                }
                                else if (time_Show_Inout[2].CompareTo(time_Of_LOT[2]) > 0)
                                {
                                    if (minPrior >= 0)
                                        lateMinutes = GetTotalMinutes(time_Of_LOT[1] - time_Of_LOT[0]) +
                                                      GetTotalMinutes(time_Show_Inout[2] - time_Of_LOT[2]);
                                    else
                                        lateMinutes = GetTotalMinutes(time_Of_LOT[1] - time_Of_LOT[0]) +
                                                      GetTotalMinutes(time_Show_Inout[2] -
                                                                      time_Of_LOT[2].AddMinutes(minPrior));
                                }
                                else if (minPrior >= 0)
                                {
                                    lateMinutes = GetTotalMinutes(time_Of_LOT[1] - time_Of_LOT[0]);
                                }
                                else
                                {
                                    lateMinutes = GetTotalMinutes(time_Of_LOT[1] - time_Of_LOT[0].AddMinutes(minPrior));
                                }

                                // The flag here needs only lateMinutes over minPrior, with no
                                // work_time test. A zero or negative result is written to
                                // Earlyinminute with its sign flipped, 0 included.
                                if (lateMinutes > 0)
                                {
                                    rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName] = lateMinutes;
                                    if (lateMinutes > minPrior)
                                        rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName] = 1;
                                }
                                else
                                {
                                    rowUpdate[Hr_Timework_TmpFields.Earlyinminute.FieldName] = -lateMinutes;
                                }
                            }

                            // tính về sớm
                            if (time_Show_Inout[3].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                            {
                                // Positive outMinutes is time after the scheduled end, and
                                // negative is an early leave. A negative minLate moves the
                                // reference end later by its size: an end of 17:00, minLate -5 and
                                // a punch at 17:02 give -3.
                                var outMinutes = 0;
                                var breakOutMinutes = 0;
                                var overMinutesOut = 0;
                                var earlyOutMinutes = 0;
                                if (minLate >= 0)
                                    outMinutes = GetTotalMinutes(time_Show_Inout[3] - time_Of_LOT[3]);
                                else
                                    outMinutes = GetTotalMinutes(time_Show_Inout[3] - time_Of_LOT[3].AddMinutes(-minLate));

                                // Time after the end counts as overtime only from minOverTime
                                // minutes on, and smaller positive values are dropped. Example:
                                // with minOverTime 30, leaving at 17:20 stores 0 overtime and no
                                // early minutes.
                                if (outMinutes >= minOverTime)
                                    overMinutesOut = outMinutes;
                                else if (outMinutes < 0)
                                    earlyOutMinutes = outMinutes;

                                // With isSumContinue_Early, the second punch measured against
                                // time_Of_LOT[1] is added to the same totals under the same
                                // thresholds.
                                if (isSumContinue_Early)
                                {
                                    if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                    {
                                        if (minPrior >= 0)
                                            breakOutMinutes = GetTotalMinutes(time_Show_Inout[1] - time_Of_LOT[1]);
                                        else
                                            breakOutMinutes = GetTotalMinutes(time_Show_Inout[1] -
                                                                              time_Of_LOT[1].AddMinutes(-minLate));
                                    }

                                    if (breakOutMinutes >= minOverTime)
                                        overMinutesOut += breakOutMinutes;
                                    else if (breakOutMinutes < 0)
                                        earlyOutMinutes += breakOutMinutes;
                                    else
                                        breakOutMinutes = 0;
                                }

                                // Monworktimetype receives the qualifying minutes after the end, 0
                                // included, so a previous value is overwritten even when there is
                                // no overtime.
                                if (overMinutesOut >= 0)
                                    rowUpdate[Hr_Timework_TmpFields.Monworktimetype.FieldName] = overMinutesOut;

                                // Earlyminute takes the size of the early leave. Isabsenteaout2
                                // follows the same rule as the late flag, with minLate as the
                                // grace and the same work_time test when minLate is not negative.
                                if (earlyOutMinutes < 0)
                                {
                                    rowUpdate[Hr_Timework_TmpFields.Earlyminute.FieldName] = -earlyOutMinutes;
                                    if (-earlyOutMinutes > minLate)
                                    {
                                        if (minLate >= 0)
                                        {
                                            if (work_time < limitedMinute - reduce_time)
                                                rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName] = 1;
                                        }
                                        else
                                        {
                                            rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName] = 1;
                                        }
                                    }
                                }
                            }
                            else if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                            {
                                // No last punch but a second one: time_Of_LOT[2] - time_Of_LOT[3]
                                // is the negative length of the later part, and leaving before
                                // time_Of_LOT[1] adds to it. Example: 13:00 to 17:00 and a punch
                                // at 11:50 against 12:00 give -240 + -10 = -250, stored as 250. A
                                // leave_reason_id_2 recognised by CheckIsLeave keeps only the
                                // punch against time_Of_LOT[1].
                                var earlyMinutes = 0;
                                if (leave_reason_id_2 != string.Empty && CheckIsLeave(dataSet, leave_reason_id_2))
                                {
                                    if (minLate >= 0)
                                        earlyMinutes = GetTotalMinutes(time_Show_Inout[1] - time_Of_LOT[1]);
                                    else
                                        earlyMinutes = GetTotalMinutes(time_Show_Inout[1] - time_Of_LOT[1].AddMinutes(-minLate));
                                }
                                else if (time_Show_Inout[1].CompareTo(time_Of_LOT[1]) < 0)
                                {
                                    if (minLate >= 0)
                                        earlyMinutes = GetTotalMinutes(time_Of_LOT[2] - time_Of_LOT[3]) +
                                                       GetTotalMinutes(time_Show_Inout[1] - time_Of_LOT[1]);
                                    else
                                        earlyMinutes = GetTotalMinutes(time_Of_LOT[2] - time_Of_LOT[3]) +
                                                       GetTotalMinutes(time_Show_Inout[1] -
                                                                       time_Of_LOT[1].AddMinutes(-minLate));
                                }
                                else if (minPrior >= 0)
                                {
                                    earlyMinutes = GetTotalMinutes(time_Of_LOT[2] - time_Of_LOT[3]);
                                }
                                else
                                {
                                    earlyMinutes = GetTotalMinutes(time_Of_LOT[2] - time_Of_LOT[3].AddMinutes(-minLate));
                                }

                                // Only a negative result is recorded; as in the late case without
                                // a first punch, the flag skips the work_time test.
                                if (earlyMinutes < 0)
                                {
                                    rowUpdate[Hr_Timework_TmpFields.Earlyminute.FieldName] = -earlyMinutes;
                                    if (-earlyMinutes > minLate)
                                        rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName] = 1;
                                }
                            }
                        }
                        else
                        {
                            // Overwrites the Worktime stored above. overMinutes is computed only
                            // with isSumContinue_Early and a last punch, and only a non-negative
                            // value reaches Monworktimetype, so an early leave here leaves that
                            // field as it was.
                            rowUpdate[Hr_Timework_TmpFields.Worktime.FieldName] = 0;
                            SetDefaultValueIsNull(ref work_time);
                            SetDefaultValueIsNull(ref overMinutes);
                            if (isSumContinue_Early)
                                if (time_Show_Inout[3].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                {
                                    if (minPrior >= 0)
                                        overMinutes = GetTotalMinutes(time_Show_Inout[3] - time_Of_LOT[3]);
                                    else
                                        overMinutes = GetTotalMinutes(time_Show_Inout[3] - time_Of_LOT[3].AddMinutes(-minLate));
                                }

                            if (overMinutes >= decimal.Zero)
                                rowUpdate[Hr_Timework_TmpFields.Monworktimetype.FieldName] = overMinutes;
                        }

                        // workTimeLimited is work_time capped at the limit and is the base for the
                        // work-day value.
                        var workTimeLimited = work_time;
                        if (workTimeLimited >= limitedMinute - reduce_time)
                            workTimeLimited = limitedMinute - reduce_time;

                        // Threshold mode needs positive minHalfWork, minFullWork and
                        // limitedMinute. Example with minHalfWork 4, minFullWork 8, limit 8,
                        // reduce_time 0, halfWorkValue 0.5 and fullWorkValue 1: 5 hours give 0.5,
                        // 8 give 1, and 3 give 0.
                        if (minHalfWork > decimal.Zero && minFullWork > decimal.Zero && limitedMinute > decimal.Zero)
                        {
                            if (halfWorkValue < fullWorkValue)
                            {
                                if (workTimeLimited >= minHalfWork && workTimeLimited < minFullWork)
                                    rowUpdate[Hr_Timework_TmpFields.Korienlotworktimetype.FieldName] = halfWorkValue;
                                else if (workTimeLimited >= minFullWork &&
                                         workTimeLimited <= limitedMinute - reduce_time)
                                    rowUpdate[Hr_Timework_TmpFields.Korienlotworktimetype.FieldName] = fullWorkValue;
                                else
                                    rowUpdate[Hr_Timework_TmpFields.Korienlotworktimetype.FieldName] = 0;
                            }
                            else
                            {
                                // When halfWorkValue is not below fullWorkValue, the full band is
                                // tested first and the half band ends at minFullWork -
                                // reduce_time.
                                if (workTimeLimited >= minFullWork && workTimeLimited <= limitedMinute - reduce_time)
                                    rowUpdate[Hr_Timework_TmpFields.Korienlotworktimetype.FieldName] = fullWorkValue;
                                else if (workTimeLimited >= minHalfWork && workTimeLimited < minFullWork - reduce_time)
                                    rowUpdate[Hr_Timework_TmpFields.Korienlotworktimetype.FieldName] = halfWorkValue;
                                else
                                    rowUpdate[Hr_Timework_TmpFields.Korienlotworktimetype.FieldName] = 0;
                            }
                        }
                        else if (limitedMinute - reduce_time > decimal.Zero)
                        {
                            // Without thresholds, the value is the share of the limit worked,
                            // passed with sothapphanWT to Functions.Round; 6 of 8 gives 0.75. With
                            // a limit of zero or less, nothing is written.
                            rowUpdate[Hr_Timework_TmpFields.Korienlotworktimetype.FieldName] =
                                Functions.Round(workTimeLimited / (limitedMinute - reduce_time),
                                    sothapphanWT); //gio lam tra nghi
                        }

                        // Overtime is worked out last in this branch, from the frames and the raw
                        // punches, after Monworktimetype and the work-day value are set.
                        CalculateOverTime(dataSet, rowFrames, rowUpdate, all_timecheck, isNightAfter,
                            isSumContinue_Early, minOverTime, overTimeType, maxOverTime);
                    }
                    else if (work_time == decimal.Zero) // không có giờ làm
                    {
                        // Reached when work_time is zero and either no valid punch exists or the
                        // scheduled end has not passed. Late and early minutes are still shown on
                        // working days while the shift is running, or always when isShowLateEarly
                        // is set.
                        if (!strWorkday_type.Equals(Hr_Workday_Type.DayOff) &&
                            !strWorkday_type.Equals(Hr_Workday_Type.Holiday))
                        {
                            if (time_Of_LOT[3].CompareTo(dateTimeServer) > 0 || isShowLateEarly)
                            {
                                if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                {
                                    // Same late rule as the main branch, but without the work_time
                                    // test; adding minPrior to both sides leaves the comparison as
                                    // tmp1 > minPrior.
                                    var tmp1 = 0;
                                    if (minPrior >= 0)
                                        tmp1 = GetTotalMinutes(time_Show_Inout[0] - time_Of_LOT[0]);
                                    else
                                        tmp1 = GetTotalMinutes(time_Show_Inout[0] - time_Of_LOT[0].AddMinutes(minPrior));

                                    if (tmp1 > 0)
                                    {
                                        rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName] = tmp1;
                                        if (tmp1 + minPrior > minPrior + minPrior)
                                            rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName] = 1;
                                    }
                                    else
                                    {
                                        rowUpdate[Hr_Timework_TmpFields.Earlyinminute.FieldName] = -tmp1;
                                    }
                                }
                                else if (time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                {
                                    // Mirrors the lateness without a first punch from the main
                                    // branch, with the same worked numbers.
                                    var tmp1 = 0;
                                    if (leave_reason_id_1 != string.Empty && CheckIsLeave(dataSet, leave_reason_id_1))
                                    {
                                        if (minPrior >= 0)
                                            tmp1 = GetTotalMinutes(time_Show_Inout[2] - time_Of_LOT[2]);
                                        else
                                            tmp1 = GetTotalMinutes(time_Show_Inout[2] - time_Of_LOT[2].AddMinutes(minPrior));
                                    }
                                    else if (time_Show_Inout[2].CompareTo(time_Of_LOT[2]) > 0)
                                    {
                                        if (minPrior >= 0)
                                            tmp1 = GetTotalMinutes(time_Of_LOT[1] - time_Of_LOT[0]) +
                                                   GetTotalMinutes(time_Show_Inout[2] - time_Of_LOT[2]);
                                        else
                                            tmp1 = GetTotalMinutes(time_Of_LOT[1] - time_Of_LOT[0]) +
                                                   GetTotalMinutes(time_Show_Inout[2] - time_Of_LOT[2].AddMinutes(minPrior));
                                    }
                                    else if (minPrior >= 0)
                                    {
                                        tmp1 = GetTotalMinutes(time_Of_LOT[1] - time_Of_LOT[0]);
                                    }
                                    else
                                    {
                                        tmp1 = GetTotalMinutes(time_Of_LOT[1] - time_Of_LOT[0].AddMinutes(minPrior));
                                    }

                                    if (tmp1 > 0)
                                    {
                                        rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName] = tmp1;
                                        if (tmp1 > minPrior)
                                            rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName] = 1;
                                    }
                                    else
                                    {
                                        rowUpdate[Hr_Timework_TmpFields.Earlyinminute.FieldName] = -tmp1;
                                    }
                                }

                                if (time_Show_Inout[3].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                {
                                    // Any time after the end, 0 included, goes to Monworktimetype
                                    // here with no minOverTime threshold. An early leave is
                                    // flagged once its size exceeds minLate, because the doubled
                                    // terms cancel.
                                    var tmp2 = 0;
                                    if (minLate >= 0)
                                        tmp2 = GetTotalMinutes(time_Show_Inout[3] - time_Of_LOT[3]);
                                    else
                                        tmp2 = GetTotalMinutes(time_Show_Inout[3] - time_Of_LOT[3].AddMinutes(-minLate));

                                    if (tmp2 >= 0)
                                    {
                                        rowUpdate[Hr_Timework_TmpFields.Monworktimetype.FieldName] = tmp2;
                                    }
                                    else
                                    {
                                        rowUpdate[Hr_Timework_TmpFields.Earlyminute.FieldName] = -tmp2;
                                        if (-tmp2 + minLate > minLate + minLate)
                                            rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName] = 1;
                                    }
                                }
                                else if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                {
                                    // Mirrors the early leave without a last punch from the main
                                    // branch.
                                    var tmp2 = 0;
                                    if (leave_reason_id_2 != string.Empty && CheckIsLeave(dataSet, leave_reason_id_2))
                                    {
                                        if (minLate >= 0)
                                            tmp2 = GetTotalMinutes(time_Show_Inout[1] - time_Of_LOT[1]);
                                        else
                                            tmp2 = GetTotalMinutes(time_Show_Inout[1] - time_Of_LOT[1].AddMinutes(-minLate));
                                    }
                                    else if (time_Show_Inout[1].CompareTo(time_Of_LOT[1]) < 0)
                                    {
                                        if (minLate >= 0)
                                            tmp2 = GetTotalMinutes(time_Of_LOT[2] - time_Of_LOT[3]) +
                                                   GetTotalMinutes(time_Show_Inout[1] - time_Of_LOT[1]);
                                        else
                                            tmp2 = GetTotalMinutes(time_Of_LOT[2] - time_Of_LOT[3]) +
                                                   GetTotalMinutes(time_Show_Inout[1] - time_Of_LOT[1].AddMinutes(-minLate));
                                    }
                                    else if (minPrior >= 0)
                                    {
                                        tmp2 = GetTotalMinutes(time_Of_LOT[2] - time_Of_LOT[3]);
                                    }
                                    else
                                    {
                                        tmp2 = GetTotalMinutes(time_Of_LOT[2] - time_Of_LOT[3].AddMinutes(-minLate));
                                    }

                                    if (tmp2 < 0)
                                    {
                                        rowUpdate[Hr_Timework_TmpFields.Earlyminute.FieldName] = -tmp2;
                                        if (-tmp2 > minLate)
                                            rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName] = 1;
                                    }
                                }
                            }
                        }
                    }

                    // Runs after every branch, so a leave reason recognised by CheckIsLeave
                    // replaces whatever status the punch count chose: the first reason goes on the
                    // first field and the second reason on the second.
                    if (CheckIsLeave(dataSet, leave_reason_id_1))
                        rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName] = leave_reason_id_1;
                    if (CheckIsLeave(dataSet, leave_reason_id_2))
                        rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName] = leave_reason_id_2;

                    // With a positive reduce_time that CheckIsPriorityAndOvrride does not claim,
                    // late plus early minutes beyond their graces are offset by twice reduce_time.
                    // Example: reduce_time 30, Lateminute 50, Earlyminute 20, minPrior 5 and
                    // minLate 0 give 65 > 60. Neither single side qualifies, so 5 goes to
                    // Lateminute, Earlyminute becomes 0 and both flags clear.
                    if (reduce_time.CompareTo(decimal.Zero) > 0)
                    {
                        if (!CheckIsPriorityAndOvrride(dataSet, leave_reason_other))
                        {
                            SetDefaultValueIsNull(ref totalLateEarly);
                            // Reads back the values written above, so this step has to follow the
                            // late and early calculations.
                            totalLateEarly = Convert.ToDecimal(rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName]);
                            if (minPrior > 0)
                                totalLateEarly -= minPrior;
                            totalLateEarly += Convert.ToDecimal(rowUpdate[Hr_Timework_TmpFields.Earlyminute.FieldName]);
                            if (minLate > 0)
                                totalLateEarly -= minLate;
                            if (totalLateEarly > reduce_time * 2)
                            {
                                // The whole offset comes from one side: late minutes if flagged
                                // late and at least the offset, otherwise early minutes if flagged
                                // early and above it. The flag clears once the remainder drops
                                // under its grace, or to zero or less for a negative grace.
                                // Example: Lateminute 90, minPrior 5 and an offset of 60 leave 30,
                                // still flagged.
                                if (Convert.ToBoolean(rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName]) &&
                                    Convert.ToDecimal(rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName]) >=
                                    reduce_time * 2)
                                {
                                    rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName] =
                                        Convert.ToDecimal(rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName]) -
                                        reduce_time * 2;

                                    if (minPrior >= 0)
                                    {
                                        if (Convert.ToDecimal(rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName]) <
                                            minPrior)
                                            rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName] = 0;
                                    }
                                    else if (Convert.ToDecimal(rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName]) <=
                                             decimal.Zero)
                                    {
                                        rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName] = 0;
                                    }
                                }
                                else if (Convert.ToBoolean(rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName]) &&
                                         Convert.ToDecimal(rowUpdate[Hr_Timework_TmpFields.Earlyminute.FieldName]) >
                                         reduce_time * 2)
                                {
                                    rowUpdate[Hr_Timework_TmpFields.Earlyminute.FieldName] =
                                        Convert.ToDecimal(rowUpdate[Hr_Timework_TmpFields.Earlyminute.FieldName]) -
                                        reduce_time * 2;

                                    if (minLate >= 0)
                                    {
                                        if (Convert.ToDecimal(rowUpdate[Hr_Timework_TmpFields.Earlyminute.FieldName]) <
                                            minLate)
                                            rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName] = 0;
                                    }
                                    else if (Convert.ToDecimal(rowUpdate[Hr_Timework_TmpFields.Earlyminute.FieldName]) <=
                                             decimal.Zero)
                                    {
                                        rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName] = 0;
                                    }
                                }
                                else
                                {
                                    rowUpdate[Hr_Timework_TmpFields.Earlyminute.FieldName] = 0;
                                    rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName] = 0;
                                    rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName] =
                                        totalLateEarly - reduce_time * 2;
                                    rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName] = 0;
                                }
                            }
                            else
                            {
                                // Total within the offset: all late and early minutes and both
                                // flags are cleared.
                                rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName] = 0;
                                rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName] = 0;
                                rowUpdate[Hr_Timework_TmpFields.Lateminute.FieldName] = 0;
                                rowUpdate[Hr_Timework_TmpFields.Earlyminute.FieldName] = 0;
                            }
                        }
                    }

                    // The point fields are reset on every run, so a recalculated row keeps no
                    // points from an earlier pass.
                    rowUpdate[Hr_Timework_TmpFields.Myholiworktime.FieldName] = 0;
                    rowUpdate[Hr_Timework_TmpFields.Myholiworktime2.FieldName] = 0;
                    rowUpdate[Hr_Timework_TmpFields.Stmpextraphrase.FieldName] = 0;
                    // && binds tighter than ||, so points are considered when either flag is set,
                    // when either status is Is_NoAttend, or when both statuses are Is_Absent.
                    if (Convert.ToBoolean(rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName]) ||
                        Convert.ToBoolean(rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName]) ||
                        rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName].ToString()
                            .Equals(Is_NoAttend) ||
                        rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName].ToString()
                            .Equals(Is_NoAttend) ||
                        rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName].ToString()
                            .Equals(Is_Absent) &&
                        rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName].ToString()
                            .Equals(Is_Absent))
                    {
                        if (Convert.ToBoolean(rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName]))
                        {
                            // When the flag was set to 1 above, this stores Late_Point + 1.
                            rowUpdate[Hr_Timework_TmpFields.Myholiworktime.FieldName] =
                                Convert.ToInt32(rowShiftInfo[Hr_Shift_Information.Late_Point]) +
                                Convert.ToInt32(rowUpdate[Hr_Timework_TmpFields.Isabsentlate1.FieldName]);
                        }

                        // Same rule with Early_Point for the early-leave flag.
                        if (Convert.ToBoolean(rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName]))
                        {
                            rowUpdate[Hr_Timework_TmpFields.Myholiworktime2.FieldName] =
                                Convert.ToInt32(rowShiftInfo[Hr_Shift_Information.Early_Point]) +
                                Convert.ToInt32(rowUpdate[Hr_Timework_TmpFields.Isabsenteaout2.FieldName]);
                        }

                        if (rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName].ToString().Equals(Is_NoAttend) ||
                            rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName].ToString().Equals(Is_NoAttend))
                        {
                            // Absence points are Absent_Point_1 plus Absent_Point_2, given for
                            // Is_NoAttend in either field or for Is_Absent in both; a single
                            // Is_Absent field earns none.
                            rowUpdate[Hr_Timework_TmpFields.Stmpextraphrase.FieldName] =
                                Convert.ToInt32(rowShiftInfo[Hr_Shift_Information.Absent_Point_1]) +
                                Convert.ToInt32(rowShiftInfo[Hr_Shift_Information.Absent_Point_2]) + 0;
                        }
                        else if (rowUpdate[Hr_Timework_TmpFields.Strifstatuscode.FieldName].ToString().Equals(Is_Absent))
                        {
                            if (rowUpdate[Hr_Timework_TmpFields.Strifstatuscode2.FieldName].ToString().Equals(Is_Absent))
                                rowUpdate[Hr_Timework_TmpFields.Stmpextraphrase.FieldName] =
                                    Convert.ToInt32(rowShiftInfo[Hr_Shift_Information.Absent_Point_1]) +
                                    Convert.ToInt32(rowShiftInfo[Hr_Shift_Information.Absent_Point_2]) + 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are collected rather than thrown: the employee title and the exception
                // message are appended to msg and the method returns normally, with any fields
                // written before the failure left in the row.
                msg = msg + Environment.NewLine + "Thong_Bao_Loi big:" + rowUpdate[Hr_Timework_TmpFields.EmployeeTitle].ToString() +
                      Environment.NewLine + ex.Message;
            }
        }


		#endregion
	}
}
