/*
 * Computes one day's attendance result for one employee into the daily row drMon, from the four
 * scheduled shift times, the four punch times and the employee settings in drEmp. It first marks
 * each half of the day as complete, missing a punch or absent, then picks an hour formula based on
 * how many shift points are set and whether the in/out leave codes CIO and CII are present. The
 * hour total then drives the late and early minutes and flags, Sunday or holiday overtime, missing
 * hours and the working-day fraction, before RoundOverTime finishes the overtime. Leave codes are
 * then merged into SIGN_XT, and a lunch allowance may absorb small lateness. Rows in the Added
 * state are left unchanged, and an exception becomes a message in error instead of propagating.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        /// <summary>
        /// shift and TIMEINOUT are read at indexes 0 to 3 as first in, first out, second in and
        /// second out, with DB_MIN_TIME marking an unset shift point. WD is the day's leave code,
        /// and CIO and CII are leave codes for the in and out sides. All results are written into
        /// drMon and nothing is returned.
        /// </summary>
        private void NGHIMongayD1(DataRow drMon, DataRow drEmp, DateTime[] shift, double[] workingday, DateTime[] TIMEINOUT, decimal lunch_work_hours_min, string CIO, string CII, string WD)
        {

            // TONG_GIO_CONG holds the worked hours that every later figure is derived from. KQ,
            // HS3X and HS2X are working totals used only in particular branches.
            decimal TONG_GIO_CONG = 0;
            decimal GIO_CHUAN = 0;
            decimal KQ = 0;
            decimal HS3X = 0;
            decimal HS2X = 0;

            try
            {
                // The per-employee settings are converted up front, so a DBNull or malformed value
                // throws here and ends in the catch block with drMon only partly updated.
                int shift_early_com = Convert.ToInt32(drEmp["shift_early_com"]);
                int shift_late_com = Convert.ToInt32(drEmp["shift_late_com"]);
                decimal STD_WORKINGDAY = Convert.ToDecimal(drEmp["STD_WORKINGDAY"]);
                bool isOT = Convert.ToBoolean(drEmp["IS_OT"]);
                bool com_early_late_time_as_ot = Convert.ToBoolean(drEmp["com_early_late_time_as_ot"]);
                decimal WORKING_DAY = Convert.ToDecimal(drEmp["WORKING_DAY"]);
                Functions.INITDECIMAL(ref TONG_GIO_CONG);
                Functions.INITDECIMAL(ref GIO_CHUAN);
                // Symbol1 marks a scheduled half with a missing punch, and Symbol2 marks a half
                // counted as absent. Symbol2 becomes the day-off or holiday marker when the stored
                // ATT_STATUS says so.
                string Symbol1 = NotCheck;
                string Symbol2 = Absent;

                // When the last punch falls after SHIFT_OUT_LIMIT, the missing-punch marker
                // changes to NotCheckOver.
                if (TIMEINOUT[TIMEINOUT.Length - 1].CompareTo(SHIFT_OUT_LIMIT) > 0)
                {
                    Symbol1 = NotCheckOver;
                }
                // Only rows already present in the table are recalculated, so a row in the Added
                // state keeps whatever values it was created with.
                if (drMon.RowState != DataRowState.Added)
                {
                    //Ngay Nghi
                    if (drMon["ATT_STATUS"].ToString() == Hr_Workday_Type.DayOff)
                    {
                        Symbol2 = DayOffSign;
                    }
                    else //Ngay Nghi Le
                    if (drMon["ATT_STATUS"].ToString() == Hr_Workday_Type.Holiday)
                    {
                        Symbol2 = HolidaySign;
                    }
                    else if (drMon["ATT_STATUS"].ToString() == DayOffSign)
                    {
                        Symbol2 = DayOffSign;
                    }

                    // The day's leave code is stored and SIGN_XT is emptied first, because SIGN_XT
                    // is rebuilt from the markers and LEAVE_CODE near the end.
                    drMon[Hr_Time_Work_Tmp.fldLEAVE_CODE] = WD;
                    drMon[Hr_Time_Work_Tmp.fldSIGN_XT] = string.Empty;
                    drMon[Hr_Time_Work_Tmp.fldFIRST_IN] = shift[0];
                    drMon[Hr_Time_Work_Tmp.fldFIRST_OUT] = shift[1];
                    drMon[Hr_Time_Work_Tmp.fldSECOND_IN] = shift[2];
                    drMon[Hr_Time_Work_Tmp.fldSECOND_OUT] = shift[3];

                    // cal_tio clips the schedule to the punches: a start moves to the later punch
                    // and an end moves to the earlier one. For example, a shift 08:00-12:00
                    // punched 08:10-11:50 becomes 08:10-11:50.
                    DateTime[] cal_tio = { shift[0], shift[1], shift[2], shift[3] };

                    if (shift[0].CompareTo(DB_MIN_TIME) > 0)
                    {
                        if (shift[0].CompareTo(TIMEINOUT[0]) < 0)
                        {
                            cal_tio[0] = TIMEINOUT[0];
                        }
                    }

                    // The end side has no DB_MIN_TIME guard, so a missing out punch equal to
                    // DB_MIN_TIME pulls cal_tio[1] or cal_tio[3] down to DB_MIN_TIME. The checks
                    // below use this to tell whether a half was closed.
                    if (shift[1].CompareTo(TIMEINOUT[1]) > 0)
                    {
                        cal_tio[1] = TIMEINOUT[1];
                    }

                    if (shift[2].CompareTo(DB_MIN_TIME) > 0)
                    {
                        if (shift[2].CompareTo(TIMEINOUT[2]) < 0)
                        {
                            cal_tio[2] = TIMEINOUT[2];
                        }
                    }

                    if (shift[3].CompareTo(TIMEINOUT[3]) > 0)
                    {
                        cal_tio[3] = TIMEINOUT[3];
                    }

                    // ptr counts the set shift points, and SIGN_ABSENT lists their indexes with a
                    // trailing dash. For example, points 0, 1 and 3 give ptr 3 and "0-1-3-".
                    int ptr = 0;
                    string SIGN_ABSENT = string.Empty;

                    for (int i = 0; i < 4; i++)
                    {
                        if (shift[i].CompareTo(DB_MIN_TIME) != 0)
                        {
                            ptr += 1;
                            SIGN_ABSENT = SIGN_ABSENT + i.ToString() + "-";
                        }
                    }

                    // Four set points mean a two-part shift and both halves are final. With three
                    // or fewer, the half whose clipped in and out are both set is final, and the
                    // other side gets a missing-punch or absent marker.
                    if (ptr == 4)
                    {
                        drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN] = Final;
                        drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT] = Final;
                    }
                    else if (ptr == 3)
                    {
                        if (cal_tio[0].CompareTo(DB_MIN_TIME) != 0 && cal_tio[1].CompareTo(DB_MIN_TIME) != 0)
                        {
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN] = Final;
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT] = Symbol1;
                        }
                        else
                        {
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN] = Symbol1;
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT] = Final;
                        }
                    }
                    else if (ptr == 2)
                    {
                        if (cal_tio[0].CompareTo(DB_MIN_TIME) != 0 && cal_tio[1].CompareTo(DB_MIN_TIME) != 0)
                        {
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN] = Final;
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT] = Symbol2;
                        }
                        else if (cal_tio[2].CompareTo(DB_MIN_TIME) != 0 && cal_tio[3].CompareTo(DB_MIN_TIME) != 0)
                        {
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN] = Symbol2;
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT] = Final;
                        }
                        else if (isOT)
                        {
                            Functions.INITDECIMAL(ref TONG_GIO_CONG);
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN] = Symbol1;
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT] = Symbol1;
                        }
                        else
                        {
                            // GetHourFromSpan turns cal_tio[3] minus cal_tio[0] into hours at
                            // ROUND_DECIMAL places. This value survives only if the CIO/CII branch
                            // below does not overwrite it.
                            TONG_GIO_CONG = GetHourFromSpan(cal_tio[3] - cal_tio[0], ROUND_DECIMAL);
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN] = Final;
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT] = Final;
                        }
                    }
                    else if (ptr == 1)
                    {
                        Functions.INITDECIMAL(ref TONG_GIO_CONG);
                        if (cal_tio[0].CompareTo(DB_MIN_TIME) != 0 || cal_tio[1].CompareTo(DB_MIN_TIME) != 0)
                        {
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN] = Symbol1;
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT] = Symbol2;
                        }
                        else
                        {
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN] = Symbol2;
                            drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT] = Symbol1;
                        }
                    }
                    else
                    {
                        Functions.INITDECIMAL(ref TONG_GIO_CONG);
                        drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN] = Symbol2;
                        drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT] = Symbol2;
                    }

                    // A leave that overrides the shift moves the lunch allowance into WORKING_DAY
                    // and then zeroes the allowance. For example, 8 and 0.5 become 7.5 and 0: the
                    // target WORKING_DAY - lunch_work_hours_min stays 7.5, but every
                    // lunch_work_hours_min > 0 test below now fails.
                    if (WD != string.Empty)
                    {
                        if (LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(WD))
                        {
                            WORKING_DAY = WORKING_DAY - lunch_work_hours_min;
                            Functions.INITDECIMAL(ref lunch_work_hours_min);
                        }
                    }
                    Functions.INITDECIMAL(ref KQ);

                    // Hours are computed from punches only when at least two shift points exist.
                    // Below that, TONG_GIO_CONG stays zero and the day counts no hours.
                    if (ptr >= 2)
                    {
                        // With no in/out leave codes, the whole day is measured with GetWorkingHrs
                        // against all four punches. A CII code alone limits the count to the first
                        // half, a CIO code alone limits it to the second half, and both codes give
                        // zero hours.
                        if (CIO == string.Empty && CII == string.Empty)
                        {
                            if (ptr == 2)
                            {
                                // SIGN_ABSENT ends with a dash, so Split returns the set indexes
                                // plus an empty last element. For example, "0-3-" gives
                                // ["0","3",""], and the window runs from shift[0] to shift[3].
                                string[] ei = SIGN_ABSENT.Split(new char[] { '-' });
                                TONG_GIO_CONG = GetWorkingHrs(shift[Convert.ToInt16(ei[0])], shift[Convert.ToInt16(ei[1])], TIMEINOUT[0], TIMEINOUT[1], TIMEINOUT[2], TIMEINOUT[3]);
                            }
                            else if (com_early_late_time_as_ot)
                            {
                                if (!isOT)
                                {
                                    // fk[fk.Length - 2] is the last set index because of the
                                    // trailing empty element. For example, "0-1-3-" splits to four
                                    // items, so fk[2] is "3" and the window is shift[0] to
                                    // shift[3].
                                    string[] fk = SIGN_ABSENT.Split(new char[] { '-' });
                                    TONG_GIO_CONG = GetWorkingHrs(shift[Convert.ToInt16(fk[0])], shift[Convert.ToInt16(fk[fk.Length - 2])], TIMEINOUT[0], TIMEINOUT[1], TIMEINOUT[2], TIMEINOUT[3]);
                                }
                                else
                                {
                                    // For OT employees each complete half is measured separately
                                    // and the results are added, so the time between the halves is
                                    // not counted.
                                    if (shift[0].CompareTo(DB_MIN_TIME) != 0 && shift[1].CompareTo(DB_MIN_TIME) != 0)
                                    {
                                        TONG_GIO_CONG = GetWorkingHrs(shift[0], shift[1], TIMEINOUT[0], TIMEINOUT[1], TIMEINOUT[2], TIMEINOUT[3]);
                                    }
                                    if (shift[2].CompareTo(DB_MIN_TIME) != 0 && shift[3].CompareTo(DB_MIN_TIME) != 0)
                                    {
                                        TONG_GIO_CONG = TONG_GIO_CONG + GetWorkingHrs(shift[2], shift[3], TIMEINOUT[0], TIMEINOUT[1], TIMEINOUT[2], TIMEINOUT[3]);
                                    }
                                }
                            }
                            else if (ptr % 2 == 0)
                            {
                                for (int i = 0; i < shift.Length - 1; i++)
                                {
                                    if (i % 2 == 0)
                                    {
                                        TONG_GIO_CONG = TONG_GIO_CONG + GetWorkingHrs(shift[i], shift[i + 1], TIMEINOUT[0], TIMEINOUT[1], TIMEINOUT[2], TIMEINOUT[3]);
                                    }
                                    else
                                    {
                                        KQ = KQ + GetWorkingHrs(shift[i], shift[i + 1], TIMEINOUT[0], TIMEINOUT[1], TIMEINOUT[2], TIMEINOUT[3]);
                                    }
                                }
                            }
                        }
                        else if (CIO == string.Empty)
                        {
                            if (shift[0].CompareTo(DB_MIN_TIME) != 0 && shift[1].CompareTo(DB_MIN_TIME) != 0)
                            {
                                TONG_GIO_CONG = GetWorkHrs(shift[0], shift[1], TIMEINOUT[0], TIMEINOUT[1]);
                            }
                        }
                        else if (CII == string.Empty)
                        {
                            if (shift[2].CompareTo(DB_MIN_TIME) != 0 && shift[3].CompareTo(DB_MIN_TIME) != 0)
                            {
                                TONG_GIO_CONG = GetWorkHrs(shift[2], shift[3], TIMEINOUT[2], TIMEINOUT[3]);
                            }
                        }
                        else
                        {
                            Functions.INITDECIMAL(ref TONG_GIO_CONG);
                        }
                    }

                    // The result columns are zeroed before anything is written, so a day that ends
                    // with no hours overwrites values left from an earlier run.
                    drMon[Hr_Time_Work_Tmp.fldWORKING_HRS] = 0;
                    drMon[Hr_Time_Work_Tmp.fldOVERTIME_HRS] = 0;
                    drMon[Hr_Time_Work_Tmp.fldTOTAL_HRS] = 0;
                    drMon[Hr_Time_Work_Tmp.fldWORKING_DAY] = 0;
                    drMon[Hr_Time_Work_Tmp.fldEARLY_IN_MINUTES] = 0;
                    drMon[Hr_Time_Work_Tmp.fldLATE_IN_MINUTES] = 0;
                    drMon[Hr_Time_Work_Tmp.fldLATE_STATUS] = 0;
                    drMon[Hr_Time_Work_Tmp.fldEARLY_STATUS] = 0;
                    drMon[Hr_Time_Work_Tmp.fldMISSING_HRS] = 0;

                    // A negative result from the hour helpers, for example from punches out of
                    // order, is treated as zero worked hours.
                    if (TONG_GIO_CONG < decimal.Zero)
                    {
                        Functions.INITDECIMAL(ref TONG_GIO_CONG);
                    }

                    if (TONG_GIO_CONG > decimal.Zero)
                    {
                        bool is_sun_holiday = Convert.ToBoolean(drEmp[Hr_Time_Work_Tmp.fldis_sun]);
                        bool ipay_sun_holiday = Convert.ToBoolean(drEmp[Hr_Time_Work_Tmp.fldpay_sun]);
                        short iratio_pay = Convert.ToInt16(drEmp[Hr_Time_Work_Tmp.fldratio_pay]);
                        short iratio_pay_min = Convert.ToInt16(drEmp["ratio_pay_min"]);
                        decimal WORKING_HRS_STD = Convert.ToDecimal(drEmp[Hr_Time_Work_Tmp.fldWORKING_HRS_STD]);
                        decimal PAY_FRACTION = Convert.ToDecimal(drEmp[Hr_Time_Work_Tmp.fldPAY_FRACTION]);
                        decimal PART_FRACTION = Convert.ToDecimal(drEmp[Hr_Time_Work_Tmp.fldPART_FRACTION]);
                        decimal round_up_hr_to = Convert.ToDecimal(drEmp[Hr_Time_Work_Tmp.fldround_up_hr_to]);
                        decimal round_dw_hr_to = Convert.ToDecimal(drEmp[Hr_Time_Work_Tmp.fldround_dw_hr_to]);

                        // A small shortfall is forgiven: STD_WORKINGDAY is divided by 60 as
                        // minutes. For example, with a target of 8, STD_WORKINGDAY 15 and 7.8
                        // hours worked, 8 <= 8.05, so the worked hours snap to 8.
                        if (TONG_GIO_CONG < WORKING_DAY - lunch_work_hours_min)
                        {
                            if (WORKING_DAY - lunch_work_hours_min <= TONG_GIO_CONG + STD_WORKINGDAY / 60)
                            {
                                TONG_GIO_CONG = WORKING_DAY - lunch_work_hours_min;
                            }
                        }

                        // WORKING_HRS is capped at the target only while a lunch allowance is
                        // active. Otherwise it keeps the full TONG_GIO_CONG, including any excess.
                        if (lunch_work_hours_min > decimal.Zero && TONG_GIO_CONG > WORKING_DAY - lunch_work_hours_min)
                        {
                            drMon[Hr_Time_Work_Tmp.fldWORKING_HRS] = WORKING_DAY - lunch_work_hours_min;
                        }
                        else
                        {
                            drMon[Hr_Time_Work_Tmp.fldWORKING_HRS] = TONG_GIO_CONG;
                        }

                        drMon[Hr_Time_Work_Tmp.fldEARLY_IN_MINUTES] = 0;
                        drMon[Hr_Time_Work_Tmp.fldLATE_IN_MINUTES] = 0;
                        drMon[Hr_Time_Work_Tmp.fldLATE_STATUS] = 0;
                        // Lateness is measured from the first set start, shift[0] or else
                        // shift[2]. A negative difference is recorded as early-in minutes. On the
                        // first half, LATE_STATUS is set only when the lateness exceeds
                        // shift_early_com and the day is short of its target hours. On the second
                        // half, only the tolerance is checked.
                        if (shift[0].CompareTo(DB_MIN_TIME) != 0)
                        {
                            int lateIn = GetMinutes(TIMEINOUT[0] - shift[0]);
                            if (lateIn > 0)
                            {
                                drMon[Hr_Time_Work_Tmp.fldLATE_IN_MINUTES] = lateIn;
                                if (lateIn > shift_early_com && TONG_GIO_CONG < WORKING_DAY - lunch_work_hours_min)
                                {
                                    drMon[Hr_Time_Work_Tmp.fldLATE_STATUS] = 1;
                                }
                            }
                            else
                            {
                                drMon[Hr_Time_Work_Tmp.fldEARLY_IN_MINUTES] = -lateIn;
                            }
                        }
                        else if (shift[2].CompareTo(DB_MIN_TIME) != 0)
                        {
                            int lateIn2 = GetMinutes(TIMEINOUT[2] - shift[2]);
                            if (lateIn2 > 0)
                            {
                                drMon[Hr_Time_Work_Tmp.fldLATE_IN_MINUTES] = lateIn2;
                                if (lateIn2 > shift_early_com)
                                {
                                    drMon[Hr_Time_Work_Tmp.fldLATE_STATUS] = 1;
                                }
                            }
                            else
                            {
                                drMon[Hr_Time_Work_Tmp.fldEARLY_IN_MINUTES] = -lateIn2;
                            }
                        }

                        drMon[Hr_Time_Work_Tmp.fldLATE_OUT_MINUTES] = 0;
                        drMon[Hr_Time_Work_Tmp.fldEARLY_OUT_MINUTES] = 0;
                        drMon[Hr_Time_Work_Tmp.fldEARLY_STATUS] = 0;
                        if (shift[3].CompareTo(DB_MIN_TIME) != 0)
                        {
                            // Positive means the employee stayed past shift end; negative means
                            // they left early. LATE_OUT and EARLY_OUT are set from this
                            // difference as shown.
                            int lateOut = GetMinutes(TIMEINOUT[3] - shift[3]);
                            if (lateOut > 0)
                            {
                                drMon[Hr_Time_Work_Tmp.fldLATE_OUT_MINUTES] = lateOut;
                            }
                            else
                            {
                                drMon[Hr_Time_Work_Tmp.fldEARLY_OUT_MINUTES] = -lateOut;
                                if (-lateOut > shift_late_com && TONG_GIO_CONG < WORKING_DAY - lunch_work_hours_min)
                                {
                                    drMon[Hr_Time_Work_Tmp.fldEARLY_STATUS] = 1;
                                }
                            }
                        }
                        else if (shift[1].CompareTo(DB_MIN_TIME) != 0)
                        {
                            int lateOut2 = GetMinutes(TIMEINOUT[1] - shift[1]);
                            if (lateOut2 <= 0)
                            {
                                drMon[Hr_Time_Work_Tmp.fldEARLY_OUT_MINUTES] = -lateOut2;
                                if (-lateOut2 > shift_late_com)
                                {
                                    drMon[Hr_Time_Work_Tmp.fldEARLY_STATUS] = 1;
                                }
                            }
                        }

                        // On a Sunday or holiday day, overtime after the shift is the late-out
                        // minutes plus, when a lunch allowance is active, the hours beyond the
                        // target converted to minutes. It counts only above iratio_pay minutes and
                        // is rounded in blocks of WORKING_HRS_STD minutes.
                        if (is_sun_holiday)
                        {
                            Functions.INITDECIMAL(ref GIO_CHUAN);
                            decimal OT_AFTER = Convert.ToDecimal(drMon[Hr_Time_Work_Tmp.fldLATE_OUT_MINUTES]);
                            if (lunch_work_hours_min > decimal.Zero && TONG_GIO_CONG > WORKING_DAY - lunch_work_hours_min)
                            {
                                OT_AFTER = OT_AFTER + (TONG_GIO_CONG - (WORKING_DAY - lunch_work_hours_min)) * 60;
                            }
                            if (OT_AFTER > iratio_pay)
                            {
                                // A zero block size is replaced by one minute so the decimal
                                // division cannot throw. The changed value is also what
                                // RoundOverTime receives below.
                                if (WORKING_HRS_STD == decimal.Zero)
                                    WORKING_HRS_STD = decimal.One;
                                // A remainder of at least iratio_pay_min rounds up to the next
                                // block. For example, with 30-minute blocks and iratio_pay_min 15,
                                // 100 minutes gives floor 3 and remainder 10, so 1.5 hours, while
                                // 110 minutes gives remainder 20, so 4 blocks and 2.0 hours.
                                if (OT_AFTER % WORKING_HRS_STD >= iratio_pay_min)
                                    GIO_CHUAN = Functions.Round((Math.Floor(OT_AFTER / WORKING_HRS_STD) + decimal.One) * WORKING_HRS_STD / 60, ROUND_DECIMAL);
                                else
                                    GIO_CHUAN = Functions.Round(Math.Floor(OT_AFTER / WORKING_HRS_STD) * WORKING_HRS_STD / 60, ROUND_DECIMAL);
                            }
                            else
                                Functions.INITDECIMAL(ref GIO_CHUAN);

                            Functions.INITDECIMAL(ref HS3X);
                            // Early-arrival minutes count as overtime only when ipay_sun_holiday
                            // is set, using the same threshold and block rounding.
                            if (ipay_sun_holiday)
                            {
                                decimal OT_BEFORE = Convert.ToDecimal(drMon[Hr_Time_Work_Tmp.fldEARLY_IN_MINUTES]);
                                if (OT_BEFORE > iratio_pay)
                                {
                                    if (WORKING_HRS_STD == decimal.Zero)
                                        WORKING_HRS_STD = decimal.One;
                                    if (OT_BEFORE % WORKING_HRS_STD >= iratio_pay_min)
                                        HS3X = Functions.Round((Math.Floor(OT_BEFORE / WORKING_HRS_STD) + decimal.One) * WORKING_HRS_STD / 60, ROUND_DECIMAL);
                                    else
                                        HS3X = Functions.Round(Math.Floor(OT_BEFORE / WORKING_HRS_STD) * WORKING_HRS_STD / 60, ROUND_DECIMAL);
                                }
                                else
                                    Functions.INITDECIMAL(ref HS3X);
                            }
                            drMon[Hr_Time_Work_Tmp.fldOVERTIME_HRS] = GIO_CHUAN + HS3X;
                        }

                        // TOTAL_HRS adds only GIO_CHUAN, which stays zero unless the
                        // Sunday/holiday branch ran.
                        drMon[Hr_Time_Work_Tmp.fldTOTAL_HRS] = TONG_GIO_CONG + GIO_CHUAN;
                        // WORK_HRS is the worked time capped at the target. For example, a target
                        // of 8 with 6.5 hours worked gives MISSING_HRS 1.5, and 9 hours worked
                        // gives 0.
                        decimal WORK_HRS = TONG_GIO_CONG;
                        if (WORK_HRS >= WORKING_DAY - lunch_work_hours_min)
                        {
                            WORK_HRS = WORKING_DAY - lunch_work_hours_min;
                        }
                        drMon[Hr_Time_Work_Tmp.fldMISSING_HRS] = (WORKING_DAY - lunch_work_hours_min) - WORK_HRS;

                        // When both fraction thresholds are set, WORKING_DAY takes one of the two
                        // configured values instead of a ratio. For example, with PAY_FRACTION 4,
                        // PART_FRACTION 6, a target of 8, round_up_hr_to 0.5 and round_dw_hr_to 1,
                        // 5 hours gives 0.5, 7 hours gives 1 and 3 hours gives 0.
                        if (PAY_FRACTION > decimal.Zero && PART_FRACTION > decimal.Zero && WORKING_DAY > decimal.Zero)
                        {
                            if (round_up_hr_to < round_dw_hr_to)
                            {
                                if (WORK_HRS >= PAY_FRACTION && WORK_HRS < PART_FRACTION)
                                    drMon[Hr_Time_Work_Tmp.fldWORKING_DAY] = round_up_hr_to;
                                else if (WORK_HRS >= PART_FRACTION && WORK_HRS <= WORKING_DAY - lunch_work_hours_min)
                                    drMon[Hr_Time_Work_Tmp.fldWORKING_DAY] = round_dw_hr_to;
                                else
                                    drMon[Hr_Time_Work_Tmp.fldWORKING_DAY] = 0;
                            }
                            else
                            {
                                // When the configured values are in the other order, the
                                // PART_FRACTION band is tested first against the full WORKING_DAY,
                                // and the lower band ends at PART_FRACTION minus the lunch
                                // allowance.
                                if (WORK_HRS >= PART_FRACTION && WORK_HRS < WORKING_DAY)
                                    drMon[Hr_Time_Work_Tmp.fldWORKING_DAY] = round_dw_hr_to;
                                else if (WORK_HRS >= PAY_FRACTION && WORK_HRS < PART_FRACTION - lunch_work_hours_min)
                                    drMon[Hr_Time_Work_Tmp.fldWORKING_DAY] = round_up_hr_to;
                                else
                                    drMon[Hr_Time_Work_Tmp.fldWORKING_DAY] = 0;
                            }
                        }
                        else if (WORKING_DAY - lunch_work_hours_min > decimal.Zero)
                        {
                            drMon[Hr_Time_Work_Tmp.fldWORKING_DAY] = Functions.Round(WORK_HRS / (WORKING_DAY - lunch_work_hours_min), ROUND_DECIMAL);
                        }

                        // RoundOverTime runs after OVERTIME_HRS is written and receives the
                        // employee's rounding settings.
                        RoundOverTime(drMon, iratio_pay, iratio_pay_min, WORKING_HRS_STD);
                    }

                    // A real leave code on the in or out side replaces the computed marker for
                    // that side.
                    if (LEAVE_IS_LEAVE(CIO))
                    {
                        drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN] = CIO;
                    }
                    if (LEAVE_IS_LEAVE(CII))
                    {
                        drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT] = CII;
                    }

                    // SIGN_XT joins the in marker, the out marker when it differs, and LEAVE_CODE,
                    // with dashes. For example, in "A", out "A" and leave "P" give "A-P".
                    if (drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN].ToString() != string.Empty)
                    {
                        drMon[Hr_Time_Work_Tmp.fldSIGN_XT] = drMon[Hr_Time_Work_Tmp.fldDAY_COM_IN].ToString();
                    }
                    if (drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT].ToString() != string.Empty)
                    {
                        if (drMon[Hr_Time_Work_Tmp.fldSIGN_XT].ToString() != drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT].ToString())
                        {
                            if (drMon[Hr_Time_Work_Tmp.fldSIGN_XT].ToString() != string.Empty)
                                drMon[Hr_Time_Work_Tmp.fldSIGN_XT] = drMon[Hr_Time_Work_Tmp.fldSIGN_XT].ToString() + "-" + drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT].ToString();
                            else
                                drMon[Hr_Time_Work_Tmp.fldSIGN_XT] = drMon[Hr_Time_Work_Tmp.fldDAY_COM_OUT].ToString();
                        }
                    }
                    if (drMon[Hr_Time_Work_Tmp.fldLEAVE_CODE].ToString() != string.Empty)
                    {
                        if (drMon[Hr_Time_Work_Tmp.fldSIGN_XT].ToString() != string.Empty)
                            drMon[Hr_Time_Work_Tmp.fldSIGN_XT] = drMon[Hr_Time_Work_Tmp.fldSIGN_XT].ToString() + "-" + drMon[Hr_Time_Work_Tmp.fldLEAVE_CODE].ToString();
                        else
                            drMon[Hr_Time_Work_Tmp.fldSIGN_XT] = drMon[Hr_Time_Work_Tmp.fldLEAVE_CODE].ToString();
                    }

                    // The lunch allowance can absorb lateness. HS2X is the late-in minutes beyond
                    // shift_early_com plus the early-out minutes beyond shift_late_com, each plus
                    // one. For example, with a 0.5-hour allowance (30 minutes), 20 minutes late
                    // against a tolerance of 5 gives 16, which fits, so both flags and minutes are
                    // cleared.
                    if (lunch_work_hours_min > decimal.Zero && !LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(WD))
                    {
                        Functions.INITDECIMAL(ref HS2X);
                        if (Convert.ToBoolean(drMon[Hr_Time_Work_Tmp.fldLATE_STATUS]))
                        {
                            HS2X = Convert.ToDecimal(drMon[Hr_Time_Work_Tmp.fldLATE_IN_MINUTES]) - shift_early_com + decimal.One;
                        }
                        if (Convert.ToBoolean(drMon[Hr_Time_Work_Tmp.fldEARLY_STATUS]))
                        {
                            HS2X = HS2X + (Convert.ToDecimal(drMon[Hr_Time_Work_Tmp.fldEARLY_OUT_MINUTES]) - shift_late_com + decimal.One);
                        }
                        // When the excess exceeds the allowance, the allowance minutes are taken
                        // off the late-in minutes or else the early-out minutes. The flag is
                        // cleared only when the remainder falls below its tolerance.
                        if (HS2X > lunch_work_hours_min * 60)
                        {
                            if (Convert.ToBoolean(drMon[Hr_Time_Work_Tmp.fldLATE_STATUS]) && Convert.ToDecimal(drMon[Hr_Time_Work_Tmp.fldLATE_IN_MINUTES]) > lunch_work_hours_min * 60)
                            {
                                drMon[Hr_Time_Work_Tmp.fldLATE_IN_MINUTES] = Convert.ToDecimal(drMon[Hr_Time_Work_Tmp.fldLATE_IN_MINUTES]) - lunch_work_hours_min * 60;
                                if (Convert.ToDecimal(drMon[Hr_Time_Work_Tmp.fldLATE_IN_MINUTES]) < shift_early_com)
                                {
                                    drMon[Hr_Time_Work_Tmp.fldLATE_STATUS] = 0;
                                }
                            }
                            else if (Convert.ToBoolean(drMon[Hr_Time_Work_Tmp.fldEARLY_STATUS]) && Convert.ToDecimal(drMon[Hr_Time_Work_Tmp.fldEARLY_OUT_MINUTES]) > lunch_work_hours_min * 60)
                            {
                                drMon[Hr_Time_Work_Tmp.fldEARLY_OUT_MINUTES] = Convert.ToDecimal(drMon[Hr_Time_Work_Tmp.fldEARLY_OUT_MINUTES]) - lunch_work_hours_min * 60;
                                if (Convert.ToDecimal(drMon[Hr_Time_Work_Tmp.fldEARLY_OUT_MINUTES]) < shift_late_com)
                                {
                                    drMon[Hr_Time_Work_Tmp.fldEARLY_STATUS] = 0;
                                }
                            }
                        }
                        else
                        {
                            drMon[Hr_Time_Work_Tmp.fldLATE_STATUS] = 0;
                            drMon[Hr_Time_Work_Tmp.fldEARLY_STATUS] = 0;
                            drMon[Hr_Time_Work_Tmp.fldLATE_IN_MINUTES] = 0;
                            drMon[Hr_Time_Work_Tmp.fldEARLY_OUT_MINUTES] = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is stored with the row's WORKING_DATE and is not rethrown, so the
                // caller has to check error to see that this day failed.
                error = ERROR_PROCESS_DATE + drMon["WORKING_DATE"].ToString() + " | " + ex.Message + " | " + ex.ToString();
            }
        }
    }
}
