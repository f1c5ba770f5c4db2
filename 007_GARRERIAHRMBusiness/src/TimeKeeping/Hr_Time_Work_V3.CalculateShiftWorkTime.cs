/*
 * Works out how much of each interval of the employee's shift falls inside the times recorded on
 * one time row, and adds that amount to the column each shift row names for the day's workday
 * type. Up to three passes walk the same matching Hr_Shift rows: a check-time pass that returns
 * early, a pass over a first confirmed pair, and a final pass over the second pair or the
 * first-to-last check window. The passes share the workday type, which is resolved at most once
 * per call, and the bAllowCOF flag, which chooses between raw sums and block rounding. The per-day
 * HR_OT_IN columns are cleared first and rounded again at the end.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    using GARRERIA.Base;
    using GARRERIA.Base.Classes;
    using GARRERIA.ShareBusiness.HR;
    using Microsoft.Practices.EnterpriseLibrary.Global;
    using System;
    using System.Data;
    using static GARRERIA.Base.Constants;
    using GARRERIA.ShareBusiness;

    public partial class Hr_Time_Work_V3 : ObjectBase
    {
        /// <summary>
        /// HourStandardInDay, iShiftResultId and iCalculationResultId are the caller's
        /// block-rounding settings: the block size, the limit above which a value counts as 0, and
        /// the remainder threshold. Any matching shift row with a non-zero LeaveNumber replaces all
        /// three for the rest of the call. Pair is read only when IsManyConfirm is true and Pair
        /// holds exactly four values, taken as two from/to pairs. The FIRST_CHECK_IN_1 to _4 and
        /// HR_OT_IN_1 to _31 columns of dr must hold values that convert to DateTime and decimal,
        /// or the conversions throw.
        /// </summary>
        private void CalculateShiftWorkTime(DataRow dr,
                                            DateTime[] Pair,
                                            Boolean IsManyConfirm,
                                            Boolean IsCompareOnlyCheckTime,
                                            Int32 iShiftResultId,
                                            Int32 iCalculationResultId,
                                            decimal HourStandardInDay)
        {
            // Working values for the passes; each pass resets the ones it uses at the start of
            // every interval, so values never carry from one shift row to the next.
            decimal WorkTime = 0;
            decimal OTTime = 0;
            decimal OTAmount = 0;
            decimal OTTimeA = 0;
            decimal iLeaveTime = 0;
            TimeSpan objDifTime = TimeSpan.Zero;
            decimal OTAmountB = 0;
            decimal iLeaveTimeB = 0;
            TimeSpan tsOTTimeSubTract = TimeSpan.Zero;
            decimal OTTimeB = 0;
            decimal OTAmountC = 0;
            // Indexed directly by day 1 to 31, so index 0 is never used. It holds the rounded
            // hours of the first confirmed pair while the HR_OT_IN columns are cleared for the
            // final pass, and it is added back at the very end.
            decimal[] arrOTHours = new decimal[32];

            // When there are no shift rows at all, the row is left untouched and EndEdit is not
            // called.
            if (DataSet.Tables[_.Hr_Shift].Rows.Count > 0)
            {
                // Only positive per-day values are cleared, so zero and negative values stay as
                // they are. After this reset, any positive HR_OT_IN value that the later rounding
                // loops see was added during this call.
                for (int iDay = 1; iDay <= 31; iDay++)
                {
                    if (Convert.ToDecimal(dr["HR_OT_IN_" + iDay.ToString()]) > decimal.Zero)
                    {
                        dr["HR_OT_IN_" + iDay.ToString()] = 0;
                    }
                }

                bool bAllowCOF = false; // quyền cho phép mở nếu có phép cho phép mở lấy luôn (g) loại ngày đăng ký đó
                // Set once the workday type has been worked out for an interval that starts on the
                // next day. It is shared by all three passes, so that lookup runs at most once per
                // call and later intervals reuse its result.
                bool bIsGetGWorkday = false;
                // Starting workday type for the row. It selects which DayTemp and DayNumber
                // columns of a shift row are used, and it changes only when an interval starts on
                // the next day.
                string sWorkdayType = dr[C.HrWorkDayTypeID].ToString();
                // The check-time pass runs only when all four check columns hold real times. If
                // any one of them still equals SysDefaultDate, control falls through to the window
                // and pair passes below.
                if (IsCompareOnlyCheckTime)
                {
                    if (Convert.ToDateTime(dr["FIRST_CHECK_IN_1"]).CompareTo(SysDefaultDate) != 0
                        && Convert.ToDateTime(dr["FIRST_CHECK_IN_2"]).CompareTo(SysDefaultDate) != 0
                        && Convert.ToDateTime(dr["FIRST_CHECK_IN_3"]).CompareTo(SysDefaultDate) != 0
                        && Convert.ToDateTime(dr["FIRST_CHECK_IN_4"]).CompareTo(SysDefaultDate) != 0)
                    {
                        DateTime CheckIn_1 = Convert.ToDateTime(dr["FIRST_CHECK_IN_1"]);
                        DateTime CheckIn_2 = Convert.ToDateTime(dr["FIRST_CHECK_IN_2"]);
                        DateTime CheckIn_3 = Convert.ToDateTime(dr["FIRST_CHECK_IN_3"]);
                        DateTime CheckIn_4 = Convert.ToDateTime(dr["FIRST_CHECK_IN_4"]);
                        // Every non-deleted shift row carrying the employee's shift id is one
                        // interval of the shift. Deleted rows are skipped, because reading the
                        // current values of a deleted DataRow throws.
                        foreach (DataRow drLeave in DataSet.Tables[_.Hr_Shift].Rows)
                        {
                            if (drLeave.RowState != DataRowState.Deleted && drLeave[C.HrShiftId].ToString() == dr[C.HrShiftId].ToString())
                            {
                                DateTime FromDate = Convert.ToDateTime(drLeave[C.FromTime]);
                                DateTime ToDate = Convert.ToDateTime(drLeave[C.ToTime]);
                                Boolean FromIsNextDay = Convert.ToBoolean(drLeave[C.FromIsNextDay]);
                                Boolean ToIsNextDay = Convert.ToBoolean(drLeave[C.ToIsNextDay]);
                                short LeaveMode = Convert.ToInt16(drLeave[C.HrLeaveMode]);
                                // A non-zero LeaveNumber switches the call to block rounding and
                                // replaces the three rounding settings. The flag is never cleared,
                                // so rows after this one add rounded hours while rows before it
                                // have already added raw values. When several rows qualify, the
                                // last one's settings are used.
                                if (Convert.ToDecimal(drLeave[C.LeaveNumber]) != decimal.Zero)
                                {
                                    HourStandardInDay = Convert.ToDecimal(drLeave[C.LeaveNumber]);
                                    iShiftResultId = Convert.ToInt32(drLeave[C.HrShiftResultID]);
                                    iCalculationResultId = Convert.ToInt32(drLeave[C.HrCalculationResultID]);
                                    bAllowCOF = true;
                                }
                                WorkTime = 0;
                                string strWorkDays = string.Empty;
                                // An interval that starts on the next day is moved one day
                                // forward. Its date, not the row's own type, then decides the
                                // workday type.
                                if (FromIsNextDay)
                                {
                                    FromDate = FromDate.AddDays(1);
                                    if (bIsGetGWorkday == false)
                                    {
                                        // A non-empty Hr_Workday table takes priority. It is
                                        // searched by primary key with the employee id and a
                                        // second key value left null. When no row is found, the
                                        // current type is kept.
                                        if (DataSet.Tables[_.Hr_Workday].Rows.Count > 0)
                                        {
                                            DataRowCollection drWorkdays = DataSet.Tables[_.Hr_Workday].Rows;

                                            object[] objResult = new object[2];
                                            objResult[0] = dr[C.EmployeeId];
                                            DataRow drWorkday = drWorkdays.Find(objResult);
                                            if (drWorkday != null)
                                            {
                                                sWorkdayType = drWorkday[C.HrWorkDayTypeID].ToString();
                                            }
                                        }
                                        else if (IsHoliday(CurrentDate.AddDays(-1)))
                                        {
                                            // With no Hr_Workday rows, a holiday on the day before
                                            // CurrentDate marks the interval as a holiday, and the
                                            // weekly settings are not consulted.
                                            sWorkdayType = Hr_Workday_Type.Holiday;
                                        }
                                        else
                                        {
                                            // Any exception from reading the XML week setting is
                                            // swallowed. The list then stays empty, so the
                                            // fallbacks below apply.
                                            try
                                            {
                                                bool bBeSureSunday = true;
                                                strWorkDays = GetWorkDayInWeek(dr[C.XmlStringWorkDayInWeek].ToString(), ref bBeSureSunday);
                                            }
                                            catch { }

                                            string strWorkInDay = GetWorkDayOfCalendar(dr[C.EmployeeId].ToString());
                                            // A non-empty calendar entry for the employee
                                            // overrides the weekly setting. strDefaultWorkDays is
                                            // used only when both the calendar entry and the
                                            // weekly setting are empty.
                                            if (strWorkInDay.Length > 0)
                                            {
                                                strWorkDays = strWorkInDay;
                                            }
                                            else if (strWorkDays == string.Empty)
                                            {
                                                strWorkDays = strDefaultWorkDays;
                                            }
                                            // The English day name of the shifted start date, such
                                            // as Saturday, is looked up in the list of work days.
                                            // A match means a working day; no match means a day
                                            // off.
                                            if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(FromDate.DayOfWeek.ToString().Trim(), strWorkDays))
                                            {
                                                sWorkdayType = Hr_Workday_Type.DayOfWork;
                                            }
                                            else
                                            {
                                                sWorkdayType = Hr_Workday_Type.DayOff;
                                            }
                                        }
                                        // Marked as resolved even when the Hr_Workday search found
                                        // no row, so the row's own type stays in use for every
                                        // later interval of this call.
                                        bIsGetGWorkday = true;
                                    }
                                }
                                if (ToIsNextDay)
                                {
                                    // The end time is moved forward independently of the start, so
                                    // an interval may start today and end tomorrow, or both ends
                                    // may move.
                                    ToDate = ToDate.AddDays(1);
                                }
                                // The upper-cased workday type is appended to the DayTemp and
                                // DayNumber prefixes to pick this shift row's columns for that
                                // type. The DayNumber column holds the name of the column in dr
                                // that receives the time.
                                string sDayTemp = C.DayTemp + sWorkdayType.ToUpper();
                                string sDayNumber = C.DayNumber + sWorkdayType.ToUpper();
                                // Nothing is added when the shift row names no target column, or
                                // when dr's table has no column of that name.
                                if (drLeave[sDayNumber].ToString().Length > 0)
                                {
                                    if (dr.Table.Columns.Contains(drLeave[sDayNumber].ToString()))
                                    {
                                        int LeaveModeIn = Convert.ToInt32(drLeave[sDayTemp]);
                                        // GetIntersecOfHour receives the interval and all four
                                        // check times, and its result is scaled by 10000 before
                                        // rounding.
                                        WorkTime = GetIntersecOfHour(FromDate,
                                                                     ToDate,
                                                                     CheckIn_1,
                                                                     CheckIn_2,
                                                                     CheckIn_3,
                                                                     CheckIn_4) * new decimal(10000);
                                        // Converting to Int32 rounds to the nearest whole number,
                                        // with halves going to the even value. For example,
                                        // 1.23456 scaled to 12345.6 becomes 12346.
                                        WorkTime = Convert.ToInt32(WorkTime);
                                        // Without block rounding the value is added raw, so
                                        // intervals that share a target column add up in that
                                        // column.
                                        if (!bAllowCOF)
                                        {
                                            dr[drLeave[sDayNumber].ToString()] = Convert.ToDecimal(dr[drLeave[sDayNumber].ToString()]) + WorkTime;
                                        }
                                        else
                                        {
                                            OTTime = 0;
                                            if (WorkTime > decimal.Zero)
                                            {
                                                // Values above iShiftResultId count as 0, and values
                                                // of 0 or less add nothing at all.
                                                if (WorkTime <= iShiftResultId)
                                                {
                                                    // A zero block size is replaced by 1 to avoid
                                                    // dividing by zero. Since WorkTime is a whole number
                                                    // here, the remainder is then 0.
                                                    if (HourStandardInDay == decimal.Zero)
                                                    {
                                                        HourStandardInDay = decimal.One;
                                                    }
                                                    // A remainder up to iCalculationResultId rounds up
                                                    // to the next whole block, and a larger one drops
                                                    // the partial block. The result is divided by 60 and
                                                    // passed through Functions.Round with
                                                    // Hr_Minute_Round. For example, 95 with a block of
                                                    // 30 has a remainder of 5: a threshold of 5 gives (3
                                                    // + 1) * 30 / 60 = 2, while a threshold of 4 gives 3
                                                    // * 30 / 60 = 1.5.
                                                    if (WorkTime % HourStandardInDay <= iCalculationResultId)
                                                    {
                                                        OTTime = GARRERIA.Base.Utilities.Functions.Round((Math.Floor(WorkTime / HourStandardInDay) + decimal.One) * HourStandardInDay / 60m,
                                                                                                    Hr_Minute_Round);
                                                    }
                                                    else
                                                    {
                                                        OTTime = GARRERIA.Base.Utilities.Functions.Round(Math.Floor(WorkTime / HourStandardInDay) * HourStandardInDay / 60m,
                                                                                                    Hr_Minute_Round);
                                                    }
                                                }
                                                else
                                                {
                                                    OTTime = 0;
                                                }
                                                // The rounded value is added, so it accumulates with
                                                // whatever earlier intervals wrote to the same
                                                // column.
                                                dr[drLeave[sDayNumber].ToString()] = Convert.ToDecimal(dr[drLeave[sDayNumber].ToString()]) + OTTime;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Without block rounding, the per-day totals built up above are rounded in
                        // place. This uses the caller's settings, because any shift row that
                        // replaced them would also have set bAllowCOF.
                        if (!bAllowCOF)
                        {
                            for (int iDay = 1; iDay <= 31; iDay++)
                            {
                                decimal OTTimeIn = Convert.ToDecimal(dr["HR_OT_IN_" + iDay.ToString()]);
                                OTAmount = 0;
                                if (OTTimeIn > decimal.Zero)
                                {
                                    // The same block rounding is applied to each day's accumulated
                                    // total. With a block of 30 and a threshold of 5, a total of
                                    // 62 has a remainder of 2 and becomes (2 + 1) * 30 / 60 = 1.5.
                                    if (OTTimeIn <= iShiftResultId)
                                    {
                                        if (HourStandardInDay == decimal.Zero)
                                        {
                                            HourStandardInDay = decimal.One;
                                        }
                                        if (OTTimeIn % HourStandardInDay <= iCalculationResultId)
                                        {
                                            OTAmount = GARRERIA.Base.Utilities.Functions.Round((Math.Floor(OTTimeIn / HourStandardInDay) + decimal.One) * HourStandardInDay / 60m,
                                                                                          Hr_Minute_Round);
                                        }
                                        else
                                        {
                                            OTAmount = GARRERIA.Base.Utilities.Functions.Round(Math.Floor(OTTimeIn / HourStandardInDay) * HourStandardInDay / 60m,
                                                                                          Hr_Minute_Round);
                                        }
                                    }
                                    else
                                    {
                                        OTAmount = 0;
                                    }
                                    // The rounded figure replaces the raw total, so a total above
                                    // iShiftResultId becomes 0. Zero and negative totals were
                                    // skipped and keep their values.
                                    dr["HR_OT_IN_" + iDay.ToString()] = OTAmount;
                                }
                            }
                        }
                        // The row edit is ended and the method returns, so the window and pair
                        // passes never run after the check-time pass.
                        dr.EndEdit();
                        return;
                    }
                }

                // The default window runs from FIRST_CHECK_IN_1 to FIRST_CHECK_IN_4. It falls back
                // to _3 for the start and _2 for the end when those columns still hold
                // SysDefaultDate.
                DateTime DatePair0 = Convert.ToDateTime(dr["FIRST_CHECK_IN_1"]);
                DateTime DatePair1 = Convert.ToDateTime(dr["FIRST_CHECK_IN_4"]);

                if (DatePair0.CompareTo(SysDefaultDate) == 0)
                {
                    DatePair0 = Convert.ToDateTime(dr["FIRST_CHECK_IN_3"]);
                }
                if (DatePair1.CompareTo(SysDefaultDate) == 0)
                {
                    DatePair1 = Convert.ToDateTime(dr["FIRST_CHECK_IN_2"]);
                }

                // With many confirmations and exactly four Pair values, the first pair is measured
                // in this block and the second pair replaces the window for the final pass. Any
                // other length leaves the check-time window in place.
                if (IsManyConfirm && Pair != null)
                {
                    if (Pair.Length == 4)
                    {
                        // The first confirmed pair replaces the check-time window for the pass
                        // below.
                        DatePair0 = Pair[0];
                        DatePair1 = Pair[1];

                        // This is the same interval walk as the check-time pass, but the overlap
                        // between the confirmed pair and each interval is worked out directly
                        // here.
                        foreach (DataRow drWork in DataSet.Tables[_.Hr_Shift].Rows)
                        {
                            if (drWork.RowState != DataRowState.Deleted && drWork[C.HrShiftId].ToString() == dr[C.HrShiftId].ToString())
                            {
                                OTTimeA = 0;
                                DateTime dtFromTime = Convert.ToDateTime(drWork[C.FromTime]);
                                DateTime dtToTime = Convert.ToDateTime(drWork[C.ToTime]);
                                bool blFromIsNextDay = Convert.ToBoolean(drWork[C.FromIsNextDay]);
                                bool blToIsNextDay = Convert.ToBoolean(drWork[C.ToIsNextDay]);
                                short iTimeMode = Convert.ToInt16(drWork[C.HrLeaveMode]);
                                // As in the check-time pass, a non-zero LeaveNumber turns on block
                                // rounding and replaces the settings. The replacement lasts for
                                // the rest of the call, including the final pass.
                                if (Convert.ToDecimal(drWork[C.LeaveNumber]) != decimal.Zero)
                                {
                                    HourStandardInDay = Convert.ToDecimal(drWork[C.LeaveNumber]);
                                    iShiftResultId = Convert.ToInt32(drWork[C.HrShiftResultID]);
                                    iCalculationResultId = Convert.ToInt32(drWork[C.HrCalculationResultID]);
                                    bAllowCOF = true;
                                }
                                iLeaveTime = 0;
                                string strWorkDays = string.Empty;
                                objDifTime = TimeSpan.Zero;
                                if (blFromIsNextDay) // Nếu bắt đầu từ hôm sau
                                {
                                    dtFromTime = dtFromTime.AddDays(1);
                                    // Skipped when an earlier interval in any pass has already
                                    // resolved the workday type.
                                    if (bIsGetGWorkday == false)
                                    {
                                        if (DataSet.Tables[_.Hr_Workday].Rows.Count > 0)
                                        {
                                            DataRowCollection drWorkdays = DataSet.Tables[_.Hr_Workday].Rows;

                                            object[] objResult = new object[2];
                                            objResult[0] = dr[C.EmployeeId];
                                            DataRow drWorkday = drWorkdays.Find(objResult);
                                            if (drWorkday != null)
                                            {
                                                sWorkdayType = drWorkday[C.HrWorkDayTypeID].ToString();
                                            }
                                        }
                                        else if (IsHoliday(CurrentDate.AddDays(-1)))
                                        {
                                            sWorkdayType = Hr_Workday_Type.Holiday;
                                        }
                                        else
                                        {
                                            try
                                            {
                                                bool bBeSureSunday = true;
                                                strWorkDays = GetWorkDayInWeek(dr[C.XmlStringWorkDayInWeek].ToString(), ref bBeSureSunday);
                                            }
                                            catch { }
                                            string strWorkDay = GetWorkDayOfCalendar(dr[C.EmployeeId].ToString());
                                            if (strWorkDay.Length > 0)
                                            {
                                                strWorkDays = strWorkDay;
                                            }
                                            else if (strWorkDays == string.Empty)
                                            {
                                                strWorkDays = strDefaultWorkDays;
                                            }
                                            if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dtFromTime.DayOfWeek.ToString().Trim(), strWorkDays))
                                            {
                                                sWorkdayType = Hr_Workday_Type.DayOfWork;
                                            }
                                            else
                                            {
                                                sWorkdayType = Hr_Workday_Type.DayOff;
                                            }
                                        }
                                        bIsGetGWorkday = true;
                                    }
                                }
                                if (blToIsNextDay) // Nếu kết thúc là hôm sau
                                {
                                    dtToTime = dtToTime.AddDays(1);
                                }
                                string sDayTemp = C.DayTemp + sWorkdayType.ToUpper();
                                string sDayNumber = C.DayNumber + sWorkdayType.ToUpper();
                                if (drWork[sDayNumber].ToString().Length > 0)
                                {
                                    if (dr.Table.Columns.Contains(drWork[sDayNumber].ToString()))
                                    {
                                        int WorkMode = Convert.ToInt32(drWork[sDayTemp]);
                                        // Four cases cover the overlap: the pair covers the
                                        // interval, the pair ends inside it, the pair starts
                                        // inside it, or the pair lies strictly inside it. With no
                                        // overlap the span stays zero. For an interval of 08:00 to
                                        // 12:00 and a pair of 09:15 to 17:00, the third case
                                        // applies and gives 12:00 - 09:15 = 2:45.
                                        if (DatePair0.CompareTo(dtFromTime) <= 0 && DatePair1.CompareTo(dtToTime) >= 0)// khoang giao nhau nam hoan toan trong khoang xet va bang khoang xet
                                        {
                                            objDifTime = dtToTime - dtFromTime;
                                        }
                                        else if (DatePair0.CompareTo(dtFromTime) <= 0 && DatePair1.CompareTo(dtFromTime) > 0 &&
                                                 DatePair1.CompareTo(dtToTime) <= 0)
                                        {
                                            objDifTime = DatePair1 - dtFromTime;
                                        }
                                        else if (DatePair0.CompareTo(dtFromTime) >= 0 &&
                                                 DatePair0.CompareTo(dtToTime) < 0 &&
                                                 DatePair1.CompareTo(dtToTime) >= 0)
                                        {
                                            objDifTime = dtToTime - DatePair0;
                                        }
                                        else if (DatePair0.CompareTo(dtFromTime) > 0 &&
                                                 DatePair1.CompareTo(dtToTime) < 0)
                                        {
                                            objDifTime = DatePair1 - DatePair0;
                                        }

                                        // Only the Hours and Minutes components are read, so
                                        // seconds are dropped and a span under one minute adds
                                        // nothing. A span of 2:45 becomes 2 * 60 + 45 = 165
                                        // minutes.
                                        if (objDifTime.Hours > 0 || objDifTime.Minutes > 0)
                                        {
                                            iLeaveTime = objDifTime.Hours * 60 + objDifTime.Minutes;
                                            if (!bAllowCOF)
                                            {
                                                // Raw minutes are added to the target column when
                                                // block rounding is off, and they are rounded later
                                                // per day.
                                                dr[drWork[sDayNumber].ToString()] = Convert.ToDecimal(dr[drWork[sDayNumber].ToString()]) + iLeaveTime;
                                            }
                                            else
                                            {
                                                OTTimeA = 0;
                                                if (iLeaveTime > decimal.Zero)
                                                {
                                                    // The same block rounding is applied to the minute
                                                    // count. For example, 165 minutes with a block of 60
                                                    // and a threshold of 30 has a remainder of 45, which
                                                    // is above 30, so it becomes 2 * 60 / 60 = 2 hours.
                                                    if (iLeaveTime <= iShiftResultId)
                                                    {
                                                        if (HourStandardInDay == decimal.Zero)
                                                        {
                                                            HourStandardInDay = decimal.One;
                                                        }
                                                        if (iLeaveTime % HourStandardInDay <= iCalculationResultId)
                                                        {
                                                            OTTimeA = GARRERIA.Base.Utilities.Functions.Round((Math.Floor(iLeaveTime / HourStandardInDay) + decimal.One) * HourStandardInDay / 60m,
                                                                                                         Hr_Minute_Round);
                                                        }
                                                        else
                                                        {
                                                            OTTimeA = GARRERIA.Base.Utilities.Functions.Round(Math.Floor(iLeaveTime / HourStandardInDay) * HourStandardInDay / 60m,
                                                                                                         Hr_Minute_Round);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        OTTimeA = 0;
                                                    }
                                                    dr[drWork[sDayNumber].ToString()] = Convert.ToDecimal(dr[drWork[sDayNumber].ToString()]) + OTTimeA;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Without block rounding, the first pair's per-day totals are rounded,
                        // moved into arrOTHours and cleared. The final pass then starts each day
                        // at zero, so the two pairs are rounded separately and only summed at the
                        // end.
                        if (!bAllowCOF)
                        {
                            for (int iDay = 1; iDay <= 31; iDay++)
                            {
                                decimal OTTimeIn = Convert.ToDecimal(dr["HR_OT_IN_" + iDay.ToString()]);
                                OTAmountB = 0;
                                if (OTTimeIn > decimal.Zero)
                                {
                                    if (OTTimeIn <= iShiftResultId)
                                    {
                                        if (HourStandardInDay == decimal.Zero)
                                        {
                                            HourStandardInDay = decimal.One;
                                        }
                                        // For example, a total of 100 with a block of 30 and a
                                        // threshold of 5 has a remainder of 10, so it becomes 3 *
                                        // 30 / 60 = 1.5.
                                        if (OTTimeIn % HourStandardInDay <= iCalculationResultId)
                                        {
                                            OTAmountB = GARRERIA.Base.Utilities.Functions.Round((Math.Floor(OTTimeIn / HourStandardInDay) + decimal.One) * HourStandardInDay / 60m,
                                                                                           Hr_Minute_Round);
                                        }
                                        else
                                        {
                                            OTAmountB = GARRERIA.Base.Utilities.Functions.Round(Math.Floor(OTTimeIn / HourStandardInDay) * HourStandardInDay / 60m,
                                                                                           Hr_Minute_Round);
                                        }
                                    }
                                    else
                                    {
                                        OTAmountB = 0;
                                    }
                                    // The rounded value is held for the day, including 0 when the
                                    // total was above iShiftResultId.
                                    arrOTHours[iDay] = OTAmountB;
                                    // Clearing the column keeps the final rounding loop from
                                    // rounding the first pair's hours a second time.
                                    dr["HR_OT_IN_" + iDay.ToString()] = 0;
                                }
                            }
                        }
                        // Ends the edit that holds the first pair's changes before the final pass
                        // edits the row again.
                        dr.EndEdit();
                        // With exactly four values, these are Pair[2] and Pair[3], the second
                        // confirmed pair measured by the final pass.
                        DatePair0 = Pair[Pair.Length - 2];
                        DatePair1 = Pair[Pair.Length - 1];
                    }
                }

                // The final pass measures the check-time window, or the second confirmed pair. It
                // keeps the workday type, bAllowCOF state and rounding settings left by any
                // earlier pass.
                foreach (DataRow drOut in DataSet.Tables[_.Hr_Shift].Rows)
                {
                    if (drOut.RowState != DataRowState.Deleted && drOut[C.HrShiftId].ToString() == dr[C.HrShiftId].ToString())
                    {
                        DateTime dtFrom = Convert.ToDateTime(drOut[C.FromTime]);
                        DateTime dtTo = Convert.ToDateTime(drOut[C.ToTime]);
                        Boolean blFromIsNextDay = Convert.ToBoolean(drOut[C.FromIsNextDay]);
                        Boolean blToIsNextDay = Convert.ToBoolean(drOut[C.ToIsNextDay]);
                        short iTimeMode = Convert.ToInt16(drOut[C.HrLeaveMode]);
                        // When the pair pass has run, this scan meets the same shift rows and
                        // LeaveNumber values, so bAllowCOF and the settings end up as they were
                        // after that pass.
                        if (Convert.ToDecimal(drOut[C.LeaveNumber]) != decimal.Zero)
                        {
                            HourStandardInDay = Convert.ToDecimal(drOut[C.LeaveNumber]);
                            iShiftResultId = Convert.ToInt32(drOut[C.HrShiftResultID]);
                            iCalculationResultId = Convert.ToInt32(drOut[C.HrCalculationResultID]);
                            bAllowCOF = true;
                        }
                        iLeaveTimeB = 0;
                        string strWorkDays = string.Empty;
                        tsOTTimeSubTract = TimeSpan.Zero;
                        if (blFromIsNextDay) // Nếu bắt đầu từ hôm sau
                        {
                            dtFrom = dtFrom.AddDays(1);
                            // A workday type resolved by the pair pass is reused here. The lookup
                            // runs only when no earlier interval started on the next day.
                            if (bIsGetGWorkday == false)
                            {
                                if (DataSet.Tables[_.Hr_Workday].Rows.Count > 0)
                                {
                                    DataRowCollection drsWorkday = DataSet.Tables[_.Hr_Workday].Rows;

                                    object[] objResult = new object[2];
                                    objResult[0] = dr[C.EmployeeId];
                                    DataRow drWork = drsWorkday.Find(objResult);
                                    if (drWork != null)
                                    {
                                        sWorkdayType = drWork[C.HrWorkDayTypeID].ToString();
                                    }
                                }
                                else if (IsHoliday(CurrentDate.AddDays(-1)))
                                {
                                    sWorkdayType = Hr_Workday_Type.Holiday;
                                }
                                else
                                {
                                    try
                                    {
                                        bool bBeSureSunday = true;
                                        strWorkDays = GetWorkDayInWeek(dr[C.XmlStringWorkDayInWeek].ToString(), ref bBeSureSunday);
                                    }
                                    catch { }
                                    string strWorkDay = GetWorkDayOfCalendar(dr[C.EmployeeId].ToString());
                                    if (strWorkDay.Length > 0)
                                    {
                                        strWorkDays = strWorkDay;
                                    }
                                    else if (strWorkDays == string.Empty)
                                    {
                                        strWorkDays = strDefaultWorkDays;
                                    }
                                    if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dtFrom.DayOfWeek.ToString().Trim(), strWorkDays))
                                    {
                                        sWorkdayType = Hr_Workday_Type.DayOfWork;
                                    }
                                    else
                                    {
                                        sWorkdayType = Hr_Workday_Type.DayOff;
                                    }
                                }
                                bIsGetGWorkday = true;
                            }
                        }
                        if (blToIsNextDay) // Nếu kết thúc là hôm sau
                        {
                            dtTo = dtTo.AddDays(1);
                        }
                        string sDayTemp = C.DayTemp + sWorkdayType.ToUpper();
                        string sDayNumber = C.DayNumber + sWorkdayType.ToUpper();
                        if (drOut[sDayNumber].ToString().Length > 0)
                        {
                            if (dr.Table.Columns.Contains(drOut[sDayNumber].ToString()))
                            {
                                int WorkNumberOut = Convert.ToInt32(drOut[sDayTemp]);

                                // The same four overlap cases as in the pair pass are used, now
                                // against DatePair0 and DatePair1 as set for this pass.
                                if (DatePair0.CompareTo(dtFrom) <= 0 && DatePair1.CompareTo(dtTo) >= 0)// khoang giao nhau nam hoan toan trong khoang xet va bang khoang xet
                                {
                                    tsOTTimeSubTract = dtTo - dtFrom;
                                }
                                else if (DatePair0.CompareTo(dtFrom) <= 0 && DatePair1.CompareTo(dtFrom) > 0 &&
                                         DatePair1.CompareTo(dtTo) <= 0)
                                {
                                    tsOTTimeSubTract = DatePair1 - dtFrom;
                                }
                                else if (DatePair0.CompareTo(dtFrom) >= 0 &&
                                         DatePair0.CompareTo(dtTo) < 0 &&
                                         DatePair1.CompareTo(dtTo) >= 0)
                                {
                                    tsOTTimeSubTract = dtTo - DatePair0;
                                }
                                else if (DatePair0.CompareTo(dtFrom) > 0 &&
                                         DatePair1.CompareTo(dtTo) < 0)
                                {
                                    tsOTTimeSubTract = DatePair1 - DatePair0;
                                }

                                // Again only hours and minutes count. The minutes are added raw or
                                // block-rounded, depending on bAllowCOF.
                                if (tsOTTimeSubTract.Hours > 0 || tsOTTimeSubTract.Minutes > 0)
                                {
                                    iLeaveTimeB = tsOTTimeSubTract.Hours * 60 + tsOTTimeSubTract.Minutes;
                                    if (!bAllowCOF)
                                    {
                                        dr[drOut[sDayNumber].ToString()] = Convert.ToDecimal(dr[drOut[sDayNumber].ToString()]) + iLeaveTimeB;
                                    }
                                    else
                                    {
                                        OTTimeB = 0;
                                        if (iLeaveTimeB > decimal.Zero)
                                        {
                                            // A value above iShiftResultId adds 0. Otherwise the
                                            // remainder test against iCalculationResultId chooses
                                            // between rounding up and rounding down to whole
                                            // blocks of HourStandardInDay, returned as hours.
                                            if (iLeaveTimeB <= iShiftResultId)
                                            {
                                                if (HourStandardInDay == decimal.Zero)
                                                {
                                                    HourStandardInDay = decimal.One;
                                                }
                                                if (iLeaveTimeB % HourStandardInDay <= iCalculationResultId)
                                                {
                                                    OTTimeB = GARRERIA.Base.Utilities.Functions.Round((Math.Floor(iLeaveTimeB / HourStandardInDay) + decimal.One) * HourStandardInDay / 60m,
                                                                                                 Hr_Minute_Round);
                                                }
                                                else
                                                {
                                                    OTTimeB = GARRERIA.Base.Utilities.Functions.Round(Math.Floor(iLeaveTimeB / HourStandardInDay) * HourStandardInDay / 60m,
                                                                                                 Hr_Minute_Round);
                                                }
                                            }
                                            else
                                            {
                                                OTTimeB = 0;
                                            }
                                            dr[drOut[sDayNumber].ToString()] = Convert.ToDecimal(dr[drOut[sDayNumber].ToString()]) + OTTimeB;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Final HR_OT_IN rounding, skipped when any interval enabled block rounding. When
                // a confirmed pair ran, the hours from the first pair are held aside and added
                // back after this loop.
                if (!bAllowCOF)
                {
                    // Each positive day total is replaced by its rounded hours, and totals above
                    // iShiftResultId become 0. The first pair's hours are not in these columns,
                    // because the pair pass cleared them.
                    for (int iDay = 1; iDay <= 31; iDay++)
                    {
                        decimal OTTimeOut = Convert.ToDecimal(dr["HR_OT_IN_" + iDay.ToString()]);
                        OTAmountC = 0;
                        if (OTTimeOut > decimal.Zero)
                        {
                            if (OTTimeOut <= iShiftResultId)
                            {
                                if (HourStandardInDay == decimal.Zero)
                                {
                                    HourStandardInDay = decimal.One;
                                }
                                // For example, a total of 45 with a block of 15 and a threshold of
                                // 0 has a remainder of 0, so it takes this branch and becomes (3 +
                                // 1) * 15 / 60 = 1.
                                if (OTTimeOut % HourStandardInDay <= iCalculationResultId)
                                {
                                    OTAmountC = GARRERIA.Base.Utilities.Functions.Round((Math.Floor(OTTimeOut / HourStandardInDay) + decimal.One) * HourStandardInDay / 60m,
                                                                                   Hr_Minute_Round);
                                }
                                else
                                {
                                    OTAmountC = GARRERIA.Base.Utilities.Functions.Round(Math.Floor(OTTimeOut / HourStandardInDay) * HourStandardInDay / 60m,
                                                                                   Hr_Minute_Round);
                                }
                            }
                            else
                            {
                                OTAmountC = 0;
                            }

                            dr["HR_OT_IN_" + iDay.ToString()] = OTAmountC;
                        }
                    }
                }
                // This add-back runs whether or not rounding happened, but arrOTHours holds
                // non-zero values only when the pair pass ran without block rounding. For example,
                // 2 hours held from the first pair plus 1.5 rounded hours from the final pass
                // gives 3.5.
                for (int iDay = 1; iDay <= 31; iDay++)
                {
                    if (arrOTHours[iDay] != decimal.Zero)
                    {
                        dr["HR_OT_IN_" + iDay.ToString()] = Convert.ToDecimal(dr["HR_OT_IN_" + iDay.ToString()]) + arrOTHours[iDay];
                    }
                }
                // Ends the row edit after the final pass and the add-back.
                dr.EndEdit();
            }
        }
    }
}
