/*
 * Adds rounded time amounts from an employee's punch rows (drs) into columns of one timekeeping
 * detail row (drdetail). Each punch row names its own target column. The time window each punch is
 * clipped to depends on the path taken. With neither overtime flag set on drGroup, the windows
 * come from arrPara. With an overtime flag, fglv set and all four window bounds filled,
 * CalcWorkHoursInRange measures each punch. Otherwise a single window is taken from the customer
 * or own-shift bounds, with customer-specific overrides. Every path that reaches its row loop adds
 * into drdetail in place and ends with drdetail.EndEdit.
 */
using System;
using System.Linq;
using GARRERIA.Base;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {
        /// <summary>
        /// Works only on the DataRow objects passed in and returns nothing; the results live in
        /// drdetail's columns. phepbu and remain_bonus drive the rounding of rows whose TIME_WORK
        /// column is zero. dsSetting must hold the tbHRS_HR_TIME_WORK_V4 and tbHRS_HR_SETTING
        /// tables, and for the Lotus BMT customer the tbHRS_HR_TIMEKEEPING_LOT_BMT alias table.
        /// GARRERIAMain supplies the DATETIME_MIN sentinel and the Customer switch.
        /// </summary>
        private static void CalcDayMinus(GARRERIAMain GARRERIAMain, DataSet dsSetting, DataRow[] drs, DataRow drGroup, DataRow drdetail, DateTime[] arrPara, bool is_review, bool fglv, int num_hours_udweek, int remain_bonus, decimal phepbu)
        {
            // tongngaycong collects the amounts added to the WORK_TIME_VALUE column. ngaycong and
            // sophutdi hold the amount for one punch under the two rounding rules. houre and
            // tstime hold the measured overlap.
            decimal tongngaycong = 0; TimeSpan tstime = new TimeSpan(0); decimal ngaycong = 0, houre = 0, sophutdi = 0;
            // With no punch rows there is nothing to add, so drdetail is left untouched and
            // EndEdit is not called.
            if (drs == null || drs.Length == Constant.INTEGER_ZERO)
            {
                return;
            }
            // This is the default target-column selector. It is reset to this value for each punch
            // row, because a night-shift row may replace it with the shift type found in
            // dsSetting.
            string caphu = drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.SHIFT_TYPE_ID].ToString();
            Utils.ConvertValueEmptyForDecimal(ref tongngaycong);
            // These two flags pick the path. With both false, the arrPara windows are used. With
            // either true, the customer windows below are used.
            bool is_OT = Convert.ToBoolean(drGroup[tbHRS_HR_EMP_SET_TIMEKEEPING.IS_OT_CUA_GARRERIA]);
            bool is_OT_KH = Convert.ToBoolean(drGroup[tbHRS_HR_EMP_SET_TIMEKEEPING.IS_OT_CUA_KHACH_HANG]);
            if (!is_OT && !is_OT_KH)
            {
                // A null arrPara ends the call before any edit and without EndEdit.
                if (arrPara == null)
                {
                    return;
                }
                // arrPara is read as consecutive groups of six DateTimes. If its length is not a
                // whole number of groups, no window is processed, and the code still falls through
                // to the WORK_TIME_VALUE write and EndEdit.
                int iss2val = Convert.ToInt32(arrPara.Length % 6);
                if (iss2val == 0)
                {
                    // The bound Length - 2 still admits the last group. For Length 12, itprg takes
                    // 0 and 6 (6 < 10). For Length 6, only 0 runs.
                    for (int itprg = Constant.INTEGER_ZERO; itprg < arrPara.Length - Constant.INTEGER_TWO; itprg += Constant.INTEGER_SIX)
                    {
                        if (itprg % Constant.INTEGER_TWO == Constant.INTEGER_ZERO)
                        {
                            // Only the first two entries of each group are read here, as the from
                            // and to bounds of the window.
                            DateTime fdatetime1 = arrPara[itprg];
                            DateTime ftodatetime = arrPara[itprg + Constant.INTEGER_ONE];
                            // A bound equal to the DATETIME_MIN sentinel is treated as unset and
                            // replaced by the detail row's own FROM_TIME or TO_TIME.
                            if (fdatetime1.CompareTo(GARRERIAMain.DATETIME_MIN) == Constant.INTEGER_ZERO)
                            {
                                fdatetime1 = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.FROM_TIME]);
                            }
                            if (ftodatetime.CompareTo(GARRERIAMain.DATETIME_MIN) == Constant.INTEGER_ZERO)
                            {
                                ftodatetime = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.TO_TIME]);
                            }
                            // The loop starts at 0, so every row, drs[0] included, contributes
                            // minutes. The same start index is used by the other two loops in this method.
                            for (int irow = Constant.INTEGER_ZERO; irow < drs.Length; irow++)
                            {
                                // The selector is restored to the detail row's shift type before
                                // each punch row, so an override from a previous row does not
                                // carry over.
                                caphu = drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.SHIFT_TYPE_ID].ToString();
                                // di (LATE_MINUTES) and ve (SOON_MINUTES) are per-row limits used
                                // in the rounding below. time_work (TIME_WORK) picks which
                                // rounding rule applies.
                                DateTime gio_vao = Convert.ToDateTime(drs[irow][tbHRS_HR_TIME_WORK.TIME_IN]);
                                DateTime gio_ra = Convert.ToDateTime(drs[irow][tbHRS_HR_TIME_WORK.TIME_OUT]);
                                Boolean is_in = Convert.ToBoolean(drs[irow][tbHRS_HR_TIME_WORK.IS_IN]);
                                Boolean is_out = Convert.ToBoolean(drs[irow][tbHRS_HR_TIME_WORK.IS_OUT]);
                                decimal time_work = Convert.ToDecimal(drs[irow][tbHRS_HR_TIME_WORK.TIME_WORK]);
                                int di = Convert.ToInt32(drs[irow][tbHRS_HR_TIME_WORK.LATE_MINUTES]);
                                int ve = Convert.ToInt32(drs[irow][tbHRS_HR_TIME_WORK.SOON_MINUTES]);
                                Utils.ConvertValueEmptyForTimeSpan(ref tstime);

                                // A set IS_IN flag moves the check-in one day forward before it is
                                // compared with the window. IS_OUT does the same for the
                                // check-out, which lets punches past midnight line up with the
                                // window.
                                if (is_in)
                                {
                                    gio_vao = gio_vao.AddDays(Constant.INTEGER_ONE);
                                    if (!Convert.ToBoolean(drs[irow][tbHRS_HR_TIME_WORK.ARISING]))
                                    {
                                        // DataRowCollection.Find searches by the table's primary
                                        // key, here with the employee id as the only key value. It
                                        // needs that table to have a primary key defined. When no
                                        // row matches, the selector keeps the detail row's shift
                                        // type.
                                        DataRowCollection drTemp = dsSetting.Tables[tbHRS_HR_TIME_WORK_V4.TABLE_NAME].Rows;
                                        object[] FindValues = new object[] { drdetail[tbHRS_HR_EMP_PROFILE.EMPLOYEE_ID] };
                                        DataRow TmpRow = drTemp.Find(FindValues);
                                        if (TmpRow != null) caphu = TmpRow[tbHRS_HR_EMP_SET_TIMEKEEPING.SHIFT_TYPE_ID].ToString();
                                    }
                                }
                                if (is_out)
                                {
                                    gio_ra = gio_ra.AddDays(Constant.INTEGER_ONE);
                                }

                                // The punch row carries one column per shift type, named from
                                // tbHRS_ALLOW_TIMEKEEPING.TABLE_NAME plus the upper-cased
                                // selector. Its upper-cased value is the name of the drdetail
                                // column that receives this punch's amount.
                                string sNameFieldRound = drs[irow][string.Concat(tbHRS_ALLOW_TIMEKEEPING.TABLE_NAME, caphu.ToUpper())].ToString().ToUpper();
                                if (sNameFieldRound != string.Empty)
                                {
                                    // A blank name, or a name drdetail's table lacks, skips the
                                    // punch row without adding anything.
                                    if (drdetail.Table.Columns.Contains(sNameFieldRound))
                                    {
                                        // The decimal places for this target column come from the
                                        // settings table. Whether debug logging is on,
                                        // Write_Log_For_Debug compared with Constant.FALSE_VALUE,
                                        // is passed along as a flag.
                                        int iRound = GetDecimalPlaces(sNameFieldRound, Write_Log_For_Debug != Constant.FALSE_VALUE, dsSetting.Tables[tbHRS_HR_SETTING.TABLE_NAME]);
                                        // These four cases clip the punch [gio_vao, gio_ra] to the
                                        // window [fdatetime1, ftodatetime]. In this first case the
                                        // window covers the whole punch, so the full punch length
                                        // counts.
                                        if (fdatetime1.CompareTo(gio_vao) <= Constant.INTEGER_ZERO && ftodatetime.CompareTo(gio_ra) >= Constant.INTEGER_ZERO)
                                        {
                                            tstime = gio_ra - gio_vao;
                                        }
                                        else if (fdatetime1.CompareTo(gio_vao) <= Constant.INTEGER_ZERO && ftodatetime.CompareTo(gio_vao) > Constant.INTEGER_ZERO && ftodatetime.CompareTo(gio_ra) <= Constant.INTEGER_ZERO)
                                        {
                                            // The window ends inside the punch, so only the part
                                            // from check-in to the window end counts.
                                            tstime = ftodatetime - gio_vao;
                                        }
                                        else if (fdatetime1.CompareTo(gio_vao) >= Constant.INTEGER_ZERO && fdatetime1.CompareTo(gio_ra) < Constant.INTEGER_ZERO && ftodatetime.CompareTo(gio_ra) >= Constant.INTEGER_ZERO)
                                        {
                                            // The window starts inside the punch. For example, a
                                            // window of 08:00–17:00 and a punch of 07:30–12:00
                                            // fail the first two tests but match this one, giving
                                            // 12:00 - 08:00 = 4 hours.
                                            tstime = gio_ra - fdatetime1;
                                        }
                                        else if (fdatetime1.CompareTo(gio_vao) > Constant.INTEGER_ZERO && ftodatetime.CompareTo(gio_ra) < Constant.INTEGER_ZERO)
                                        {
                                            // The window lies strictly inside the punch, so only
                                            // the window length counts.
                                            tstime = ftodatetime - fdatetime1;
                                        }

                                        // When none of the four cases match, tstime keeps what the
                                        // ConvertValueEmptyForTimeSpan call set at the top of this
                                        // row. Only the Hours (0–23) and Minutes components are
                                        // used below, so seconds do not enter houre. For 4h 15m,
                                        // houre is 4*60+15 = 255.
                                        if (tstime.Hours > Constant.INTEGER_ZERO || tstime.Minutes > Constant.INTEGER_ZERO)
                                        {
                                            houre = Convert.ToDecimal(tstime.Hours * Constant.INT_60_VALUE + tstime.Minutes);
                                            // A zero TIME_WORK on the punch selects the phepbu /
                                            // remain_bonus rule. Any other value uses time_work as
                                            // the step and ve as the threshold.
                                            if (Functions.EQ(time_work, Constant.DECIMAL_ZERO))
                                            {
                                                Utils.ConvertValueEmptyForDecimal(ref ngaycong);
                                                if (Functions.NEQ(houre, Constant.DECIMAL_ZERO))
                                                {
                                                    // Rounding is applied only when Functions.LT(houre,
                                                    // di) holds. Otherwise the amount is whatever
                                                    // ConvertValueEmptyForDecimal leaves in ngaycong,
                                                    // and it is still added below.
                                                    if (Functions.LT(houre, Convert.ToDecimal(di)))
                                                    {
                                                        // A zero phepbu is replaced by 1 before it is used
                                                        // as a divisor and modulus. This assignment changes
                                                        // the parameter for the rest of the call.
                                                        if (Functions.EQ(phepbu, Constant.DECIMAL_ZERO))
                                                            phepbu = Constant.DECIMAL_ONE;
                                                        // houre is cut into phepbu-sized steps, and the
                                                        // leftover is compared with remain_bonus. Example:
                                                        // houre 50, phepbu 30, remain_bonus 25 gives a
                                                        // leftover of 20. If Functions.LT(20, 25) holds, one
                                                        // extra step is counted: (1 + 1) * 30 / 60 = 1.0 is
                                                        // passed to Functions.Round with iRound.
                                                        if (Functions.LT(houre % phepbu, Convert.ToDecimal(remain_bonus)))
                                                        {
                                                            ngaycong = Functions.Round((Math.Floor(houre / phepbu) + Constant.DECIMAL_ONE) * phepbu / Constant.INT_60_VALUE, iRound);
                                                        }
                                                        else
                                                        {
                                                            // Otherwise only the whole steps count. With the
                                                            // same houre 50 and phepbu 30, the value is 1 * 30 /
                                                            // 60 = 0.5 before Functions.Round.
                                                            ngaycong = Functions.Round(Math.Floor(houre / phepbu) * phepbu / Constant.INT_60_VALUE, iRound);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Utils.ConvertValueEmptyForDecimal(ref ngaycong);
                                                    }

                                                    // The amount is added to the target column's current
                                                    // value, so several punches in the same call
                                                    // accumulate. Convert.ToDecimal on a DBNull value
                                                    // throws, so the column needs a value before this
                                                    // runs.
                                                    drdetail[sNameFieldRound] = Convert.ToDecimal(drdetail[sNameFieldRound]) + ngaycong;
                                                    if (sNameFieldRound.Equals(tbHRS_SHIFT.WORK_TIME_VALUE))
                                                    {
                                                        // tongngaycong mirrors only the amounts that went
                                                        // into the WORK_TIME_VALUE column. Other target
                                                        // columns are not summed here.
                                                        tongngaycong = tongngaycong + ngaycong;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Same flow as the zero-TIME_WORK branch, but
                                                // time_work is the step and ve is the leftover
                                                // threshold. Example: houre 50, time_work 15, ve 10
                                                // gives a leftover of 5. If Functions.LT(5, 10)
                                                // holds, the value is (3 + 1) * 15 / 60 = 1.0;
                                                // otherwise it is 3 * 15 / 60 = 0.75, each before
                                                // Functions.Round.
                                                Utils.ConvertValueEmptyForDecimal(ref sophutdi);
                                                if (Functions.NEQ(houre, Constant.DECIMAL_ZERO))
                                                {
                                                    if (Functions.LT(houre, Convert.ToDecimal(di)))
                                                    {
                                                        if (Functions.EQ(time_work, Constant.DECIMAL_ZERO))
                                                            time_work = Constant.DECIMAL_ONE;
                                                        if (Functions.LT(houre % time_work, Convert.ToDecimal(ve)))
                                                        {
                                                            sophutdi = Functions.Round((Math.Floor(houre / time_work) + Constant.DECIMAL_ONE) * time_work / Constant.INT_60_VALUE, iRound);
                                                        }
                                                        else
                                                        {
                                                            sophutdi = Functions.Round(Math.Floor(houre / time_work) * time_work / Constant.INT_60_VALUE, iRound);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Utils.ConvertValueEmptyForDecimal(ref sophutdi);
                                                    }

                                                    // The amount is added to the target column, and only
                                                    // WORK_TIME_VALUE amounts also go into tongngaycong.
                                                    drdetail[sNameFieldRound] = Convert.ToDecimal(drdetail[sNameFieldRound]) + sophutdi;
                                                    if (sNameFieldRound.Equals(tbHRS_SHIFT.WORK_TIME_VALUE))
                                                    {
                                                        tongngaycong = tongngaycong + sophutdi;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // WORK_TIME_VALUE is set to tongngaycong rather than incremented, even though the
                // loop already added the same amounts to it row by row. When the guard does not
                // pass, the row-by-row sums stay in the column.
                if (Functions.NEQ(tongngaycong, Constant.DECIMAL_ZERO))
                {
                    drdetail[tbHRS_SHIFT.WORK_TIME_VALUE] = tongngaycong;
                }
                // Closes the edit on drdetail. This path then returns so the overtime logic below
                // never runs when both flags are false.
                drdetail.EndEdit();
                return;
            }

            // From here on at least one overtime flag is set. fromtime_khach is reused as a
            // scratch value while checking bounds, and totime_khach is used only for the Lotus Hue
            // override.
            DateTime fromtime_khach, totime_khach;
            // With fglv set, this nested chain checks in turn that FROM_TIME_KHACH_HANG, TO_TIME,
            // FROM_TIME and TO_TIME_KHACH_HANG all differ from DATETIME_MIN. If any of them is the
            // sentinel, or fglv is false, control falls through to the single-window calculation
            // further down.
            if (fglv)
            {
                fromtime_khach = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.FROM_TIME_KHACH_HANG]);
                if (fromtime_khach.CompareTo(GARRERIAMain.DATETIME_MIN) != Constant.INTEGER_ZERO)
                {
                    fromtime_khach = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.TO_TIME]);
                    if (fromtime_khach.CompareTo(GARRERIAMain.DATETIME_MIN) != Constant.INTEGER_ZERO)
                    {
                        fromtime_khach = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.FROM_TIME]);
                        if (fromtime_khach.CompareTo(GARRERIAMain.DATETIME_MIN) != Constant.INTEGER_ZERO)
                        {
                            fromtime_khach = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.TO_TIME_KHACH_HANG]);
                            if (fromtime_khach.CompareTo(GARRERIAMain.DATETIME_MIN) != Constant.INTEGER_ZERO)
                            {
                                // All four bounds are read once and passed to CalcWorkHoursInRange
                                // for every punch row. This path does not clip to a window with
                                // the four-case test.
                                DateTime from_kh = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.FROM_TIME_KHACH_HANG]);
                                DateTime to_time = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.TO_TIME]);
                                DateTime from_time = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.FROM_TIME]);
                                DateTime to_kh = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.TO_TIME_KHACH_HANG]);
                                for (int irow = Constant.INTEGER_ZERO; irow < drs.Length; irow++)
                                {
                                    DataRow drRow = drs[irow];
                                    // Punch rows already marked Deleted are skipped here. Reading
                                    // fields of a deleted DataRow throws.
                                    if (drRow.RowState != DataRowState.Deleted)
                                    {
                                        DateTime gio_vao = Convert.ToDateTime(drRow[tbHRS_HR_TIME_WORK.TIME_IN]);
                                        DateTime gio_ra = Convert.ToDateTime(drRow[tbHRS_HR_TIME_WORK.TIME_OUT]);
                                        Boolean is_in = Convert.ToBoolean(drRow[tbHRS_HR_TIME_WORK.IS_IN]);
                                        Boolean is_out = Convert.ToBoolean(drRow[tbHRS_HR_TIME_WORK.IS_OUT]);
                                        decimal time_work = Convert.ToDecimal(drRow[tbHRS_HR_TIME_WORK.TIME_WORK]);
                                        int di = Convert.ToInt32(drRow[tbHRS_HR_TIME_WORK.LATE_MINUTES]);
                                        int ve = Convert.ToInt32(drRow[tbHRS_HR_TIME_WORK.SOON_MINUTES]);
                                        // houre is passed through ConvertValueEmptyForDecimal for
                                        // each row before the new measurement is taken.
                                        Utils.ConvertValueEmptyForDecimal(ref houre);
                                        caphu = drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.SHIFT_TYPE_ID].ToString();
                                        if (is_in)
                                        {
                                            gio_vao = gio_vao.AddDays(Constant.INTEGER_ONE);
                                            if (!Convert.ToBoolean(drRow[tbHRS_HR_TIME_WORK.ARISING]))
                                            {
                                                DataRowCollection drTemp = dsSetting.Tables[tbHRS_HR_TIME_WORK_V4.TABLE_NAME].Rows;
                                                object[] FindValues = new object[] { drdetail[tbHRS_HR_EMP_PROFILE.EMPLOYEE_ID] };
                                                DataRow TmpRow = drTemp.Find(FindValues);
                                                if (TmpRow != null)
                                                    caphu = TmpRow[tbHRS_HR_EMP_SET_TIMEKEEPING.SHIFT_TYPE_ID].ToString();
                                            }
                                        }
                                        if (is_out)
                                        {
                                            gio_ra = gio_ra.AddDays(Constant.INTEGER_ONE);
                                        }

                                        string sNameFieldRound = drRow[string.Concat(tbHRS_ALLOW_TIMEKEEPING.TABLE_NAME, caphu.ToUpper())].ToString().ToUpper();
                                        if (sNameFieldRound != string.Empty)
                                        {
                                            if (drdetail.Table.Columns.Contains(sNameFieldRound))
                                            {
                                                int iRound = GetDecimalPlaces(sNameFieldRound, Write_Log_For_Debug != Constant.FALSE_VALUE, dsSetting.Tables[tbHRS_HR_SETTING.TABLE_NAME]);
                                                // The value from CalcWorkHoursInRange is multiplied
                                                // by 60 so it is on the same minute scale as houre
                                                // in the other paths. iRound is passed to it as
                                                // well.
                                                houre = CalcWorkHoursInRange(gio_vao, gio_ra, from_kh, to_time, from_time, to_kh, iRound) * Constant.INT_60_VALUE;
                                                // Convert.ToInt32 on a decimal rounds to the nearest
                                                // whole number, with halves going to the even
                                                // neighbour. So 90.5 becomes 90 and 91.5 becomes 92,
                                                // and the rounding steps below work on whole
                                                // minutes.
                                                houre = Convert.ToDecimal(Convert.ToInt32(houre));
                                                // From here the choice of rule, the
                                                // Functions.LT(houre, di) gate and the step rounding
                                                // match the arrPara path exactly.
                                                if (Functions.EQ(time_work, Constant.DECIMAL_ZERO))
                                                {
                                                    Utils.ConvertValueEmptyForDecimal(ref ngaycong);
                                                    if (Functions.NEQ(houre, Constant.DECIMAL_ZERO))
                                                    {
                                                        if (Functions.LT(houre, Convert.ToDecimal(di)))
                                                        {
                                                            if (Functions.EQ(phepbu, Constant.DECIMAL_ZERO))
                                                                phepbu = Constant.DECIMAL_ONE;
                                                            if (Functions.LT(houre % phepbu, Convert.ToDecimal(remain_bonus)))
                                                            {
                                                                ngaycong = Functions.Round((Math.Floor(houre / phepbu) + Constant.DECIMAL_ONE) * phepbu / Constant.INT_60_VALUE, iRound);
                                                            }
                                                            else
                                                            {
                                                                ngaycong = Functions.Round(Math.Floor(houre / phepbu) * phepbu / Constant.INT_60_VALUE, iRound);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            Utils.ConvertValueEmptyForDecimal(ref ngaycong);
                                                        }

                                                        // The amount is added into the target column, and
                                                        // WORK_TIME_VALUE amounts also go into tongngaycong.
                                                        drdetail[sNameFieldRound] = Convert.ToDecimal(drdetail[sNameFieldRound]) + ngaycong;
                                                        if (sNameFieldRound.Equals(tbHRS_SHIFT.WORK_TIME_VALUE))
                                                        {
                                                            tongngaycong = tongngaycong + ngaycong;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    Utils.ConvertValueEmptyForDecimal(ref sophutdi);
                                                    if (Functions.NEQ(houre, Constant.DECIMAL_ZERO))
                                                    {
                                                        if (Functions.LT(houre, Convert.ToDecimal(di)))
                                                        {
                                                            if (Functions.EQ(time_work, Constant.DECIMAL_ZERO))
                                                                time_work = Constant.DECIMAL_ONE;
                                                            if (Functions.LT(houre % time_work, Convert.ToDecimal(ve)))
                                                            {
                                                                sophutdi = Functions.Round((Math.Floor(houre / time_work) + Constant.DECIMAL_ONE) * time_work / Constant.INT_60_VALUE, iRound);
                                                            }
                                                            else
                                                            {
                                                                sophutdi = Functions.Round(Math.Floor(houre / time_work) * time_work / Constant.INT_60_VALUE, iRound);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            Utils.ConvertValueEmptyForDecimal(ref sophutdi);
                                                        }

                                                        drdetail[sNameFieldRound] = Convert.ToDecimal(drdetail[sNameFieldRound]) + sophutdi;
                                                        if (sNameFieldRound.Equals(tbHRS_SHIFT.WORK_TIME_VALUE))
                                                        {
                                                            tongngaycong = tongngaycong + sophutdi;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // This path ends the edit and returns without the final
                                // WORK_TIME_VALUE overwrite used by the other paths, so that
                                // column keeps its row-by-row sums.
                                drdetail.EndEdit();
                                return;
                            }
                        }
                    }
                }
            }

            // Single-window path. The customer bounds are tried first, then the detail row's own
            // FROM_TIME and TO_TIME stand in for any bound left at DATETIME_MIN.
            DateTime fromdatetime = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.FROM_TIME_KHACH_HANG]);
            DateTime todatetime = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.TO_TIME_KHACH_HANG]);
            if (fromdatetime.CompareTo(GARRERIAMain.DATETIME_MIN) == Constant.INTEGER_ZERO)
            {
                fromdatetime = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.FROM_TIME]);
                // For the Lotus HCM customer, FROM_TIME_EXTRA is used only when both the customer
                // start and FROM_TIME are the sentinel and the extra value is set.
                if (GARRERIAMain.Customer == GARRERIAConstant.Customer.CUSTOMER_LOTUS_HCM)
                {
                    if (drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.FROM_TIME_EXTRA] != DBNull.Value)
                    {
                        fromtime_khach = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.FROM_TIME_EXTRA]);
                        if (fromdatetime.CompareTo(GARRERIAMain.DATETIME_MIN) == Constant.INTEGER_ZERO)
                        {
                            if (fromtime_khach.CompareTo(GARRERIAMain.DATETIME_MIN) != Constant.INTEGER_ZERO)
                            {
                                fromdatetime = fromtime_khach;
                            }
                        }
                    }
                }
            }

            if (todatetime.CompareTo(GARRERIAMain.DATETIME_MIN) == Constant.INTEGER_ZERO)
            {
                todatetime = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.TO_TIME]);
            }

            // For the Lotus Hue customer, a set TO_TIME_EXTRA replaces the end even when a
            // customer or own end time was already found. This differs from the HCM start rule
            // above.
            if (GARRERIAMain.Customer == GARRERIAConstant.Customer.CUSTOMER_SG_LOTUS_HUE)
            {
                if (drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.TO_TIME_EXTRA] != DBNull.Value)
                {
                    totime_khach = Convert.ToDateTime(drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.TO_TIME_EXTRA]);
                    if (totime_khach.CompareTo(GARRERIAMain.DATETIME_MIN) != Constant.INTEGER_ZERO)
                    {
                        todatetime = totime_khach;
                    }
                }
            }

            // If either bound is still the sentinel after all fallbacks, nothing is added and the
            // call returns without EndEdit.
            if (fromdatetime.CompareTo(GARRERIAMain.DATETIME_MIN) == Constant.INTEGER_ZERO || todatetime.CompareTo(GARRERIAMain.DATETIME_MIN) == Constant.INTEGER_ZERO)
            {
                return;
            }
            DataRow[] drslot;

            // For the Lotus BMT customer, the window can be narrowed to time slots stored per
            // employee. This applies only when the slot table has rows.
            if (GARRERIAMain.Customer == GARRERIAConstant.Customer.CUSTOMER_LOTUS_BMT)
            {
                if (dsSetting.Tables[tbHRS_HR_TIMEKEEPING_LOT_BMT.TABLE_NAME_ALIAS].Rows.Count > Constant.INTEGER_ZERO)
                {
                    // Single quotes in the employee id are doubled so the value stays a valid
                    // string literal in the DataTable.Select filter expression.
                    drslot = dsSetting.Tables[tbHRS_HR_TIMEKEEPING_LOT_BMT.TABLE_NAME_ALIAS].Select(tbHRS_HR_TIMEKEEPING_LOT_BMT.EMPLOYEE_ID + "= '" + drdetail[tbHRS_HR_EMP_PROFILE.EMPLOYEE_ID].ToString().Replace("'", "''") + "'");
                    if (drslot != null)
                    {
                        if (drslot.Length >= Constant.INTEGER_ONE)
                        {
                            DateTime start_shift_date1, end_shift_date1;
                            // The group's shift start and end come from drGroup. They split the
                            // slots into those starting before the shift and those starting at or
                            // after it.
                            start_shift_date1 = Convert.ToDateTime(drGroup[tbHRS_HR_TIME_WORK_V4.FROM_DATETIME]);
                            end_shift_date1 = Convert.ToDateTime(drGroup[tbHRS_HR_TIME_WORK_V4.TO_DATETIME]);
                            // Slots are applied only when the window opens before the shift start.
                            if (fromdatetime.CompareTo(start_shift_date1) < Constant.INTEGER_ZERO)
                            {
                                for (int irow = Constant.INTEGER_ZERO; irow < drslot.Length; irow++)
                                {
                                    fromtime_khach = Convert.ToDateTime(drslot[irow][tbHRS_HR_TIMEKEEPING_LOT_BMT.FROM_DATETIME]);
                                    // For a slot starting before the shift, the window start is
                                    // raised to the slot start. The end is lowered to the slot end
                                    // only while the end itself is before the shift start.
                                    // Example: shift 08:00–17:00, window 06:00–17:00, slot
                                    // 06:30–07:45 moves the start to 06:30 and keeps 17:00, since
                                    // 17:00 is not before 08:00.
                                    if (fromtime_khach.CompareTo(start_shift_date1) < Constant.INTEGER_ZERO)
                                    {
                                        if (fromdatetime.CompareTo(Convert.ToDateTime(drslot[irow][tbHRS_HR_TIMEKEEPING_LOT_BMT.FROM_DATETIME])) < Constant.INTEGER_ZERO)
                                        {
                                            fromdatetime = Convert.ToDateTime(drslot[irow][tbHRS_HR_TIMEKEEPING_LOT_BMT.FROM_DATETIME]);
                                        }
                                        if (todatetime.CompareTo(Convert.ToDateTime(drslot[irow][tbHRS_HR_TIMEKEEPING_LOT_BMT.TO_DATETIME])) > Constant.INTEGER_ZERO)
                                        {
                                            if (todatetime.CompareTo(start_shift_date1) < Constant.INTEGER_ZERO)
                                            {
                                                todatetime = Convert.ToDateTime(drslot[irow][tbHRS_HR_TIMEKEEPING_LOT_BMT.TO_DATETIME]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For a slot starting at or after the shift start, only a
                                        // slot reaching the shift end or later is used. The window
                                        // start is then raised to the slot start only if it is
                                        // already at or past the shift end. The end is lowered to
                                        // the slot end when it is later.
                                        fromtime_khach = Convert.ToDateTime(drslot[irow][tbHRS_HR_TIMEKEEPING_LOT_BMT.TO_DATETIME]);
                                        if (fromtime_khach.CompareTo(end_shift_date1) >= Constant.INTEGER_ZERO)
                                        {
                                            if (fromdatetime.CompareTo(Convert.ToDateTime(drslot[irow][tbHRS_HR_TIMEKEEPING_LOT_BMT.FROM_DATETIME])) < Constant.INTEGER_ZERO)
                                            {
                                                if (fromdatetime.CompareTo(end_shift_date1) >= Constant.INTEGER_ZERO)
                                                {
                                                    fromdatetime = Convert.ToDateTime(drslot[irow][tbHRS_HR_TIMEKEEPING_LOT_BMT.FROM_DATETIME]);
                                                }
                                            }

                                            if (todatetime.CompareTo(Convert.ToDateTime(drslot[irow][tbHRS_HR_TIMEKEEPING_LOT_BMT.TO_DATETIME])) > Constant.INTEGER_ZERO)
                                            {
                                                todatetime = Convert.ToDateTime(drslot[irow][tbHRS_HR_TIMEKEEPING_LOT_BMT.TO_DATETIME]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Same per-row steps as the arrPara path: reset the selector, shift IS_IN or IS_OUT
            // times by a day, and find the target column. Here the one fromdatetime / todatetime
            // window is used for every punch row.
            for (int irow = Constant.INTEGER_ZERO; irow < drs.Length; irow++)
            {
                caphu = drdetail[tbHRS_HR_EMP_SET_TIMEKEEPING.SHIFT_TYPE_ID].ToString();
                DateTime gio_vao = Convert.ToDateTime(drs[irow][tbHRS_HR_TIME_WORK.TIME_IN]);
                DateTime gio_ra = Convert.ToDateTime(drs[irow][tbHRS_HR_TIME_WORK.TIME_OUT]);
                Boolean is_in = Convert.ToBoolean(drs[irow][tbHRS_HR_TIME_WORK.IS_IN]);
                Boolean is_out = Convert.ToBoolean(drs[irow][tbHRS_HR_TIME_WORK.IS_OUT]);
                decimal time_work = Convert.ToDecimal(drs[irow][tbHRS_HR_TIME_WORK.TIME_WORK]);
                int di = Convert.ToInt32(drs[irow][tbHRS_HR_TIME_WORK.LATE_MINUTES]);
                int ve = Convert.ToInt32(drs[irow][tbHRS_HR_TIME_WORK.SOON_MINUTES]);
                Utils.ConvertValueEmptyForTimeSpan(ref tstime);
                if (is_in)
                {
                    gio_vao = gio_vao.AddDays(Constant.INTEGER_ONE);
                    if (!Convert.ToBoolean(drs[irow][tbHRS_HR_TIME_WORK.ARISING]))
                    {
                        DataRowCollection drTemp = dsSetting.Tables[tbHRS_HR_TIME_WORK_V4.TABLE_NAME].Rows;
                        object[] FindValues = new object[] { drdetail[tbHRS_HR_EMP_PROFILE.EMPLOYEE_ID] };
                        DataRow TmpRow = drTemp.Find(FindValues);
                        if (TmpRow != null)
                            caphu = TmpRow[tbHRS_HR_EMP_SET_TIMEKEEPING.SHIFT_TYPE_ID].ToString();
                    }
                }
                if (is_out)
                {
                    gio_ra = gio_ra.AddDays(Constant.INTEGER_ONE);
                }

                string sNameFieldRound = drs[irow][string.Concat(tbHRS_ALLOW_TIMEKEEPING.TABLE_NAME, caphu.ToUpper())].ToString().ToUpper();
                if (sNameFieldRound != string.Empty)
                {
                    if (drdetail.Table.Columns.Contains(sNameFieldRound))
                    {
                        int iRound = GetDecimalPlaces(sNameFieldRound, Write_Log_For_Debug != Constant.FALSE_VALUE, dsSetting.Tables[tbHRS_HR_SETTING.TABLE_NAME]);
                        // The same four clipping cases as the arrPara path, applied against the
                        // single window chosen above.
                        if (fromdatetime.CompareTo(gio_vao) <= Constant.INTEGER_ZERO && todatetime.CompareTo(gio_ra) >= Constant.INTEGER_ZERO)
                        {
                            tstime = gio_ra - gio_vao;
                        }
                        else if (fromdatetime.CompareTo(gio_vao) <= Constant.INTEGER_ZERO && todatetime.CompareTo(gio_vao) > Constant.INTEGER_ZERO && todatetime.CompareTo(gio_ra) <= Constant.INTEGER_ZERO)
                        {
                            tstime = todatetime - gio_vao;
                        }
                        else if (fromdatetime.CompareTo(gio_vao) >= Constant.INTEGER_ZERO && fromdatetime.CompareTo(gio_ra) < Constant.INTEGER_ZERO && todatetime.CompareTo(gio_ra) >= Constant.INTEGER_ZERO)
                        {
                            tstime = gio_ra - fromdatetime;
                        }
                        else if (fromdatetime.CompareTo(gio_vao) > Constant.INTEGER_ZERO && todatetime.CompareTo(gio_ra) < Constant.INTEGER_ZERO)
                        {
                            tstime = todatetime - fromdatetime;
                        }

                        if (tstime.Hours > Constant.INTEGER_ZERO || tstime.Minutes > Constant.INTEGER_ZERO)
                        {
                            // houre1 is a fresh local per row, holding the clipped length as Hours
                            // * 60 + Minutes. From here the rounding and accumulation repeat the
                            // arrPara path.
                            decimal houre1 = Convert.ToDecimal(tstime.Hours * Constant.INT_60_VALUE + tstime.Minutes);
                            if (Functions.EQ(time_work, Constant.DECIMAL_ZERO))
                            {
                                Utils.ConvertValueEmptyForDecimal(ref ngaycong);
                                if (Functions.NEQ(houre1, Constant.DECIMAL_ZERO))
                                {
                                    if (Functions.LT(houre1, Convert.ToDecimal(di)))
                                    {
                                        if (Functions.EQ(phepbu, Constant.DECIMAL_ZERO))
                                            phepbu = Constant.DECIMAL_ONE;
                                        if (Functions.LT(houre1 % phepbu, Convert.ToDecimal(remain_bonus)))
                                        {
                                            ngaycong = Functions.Round((Math.Floor(houre1 / phepbu) + Constant.DECIMAL_ONE) * phepbu / Constant.INT_60_VALUE, iRound);
                                        }
                                        else
                                        {
                                            ngaycong = Functions.Round(Math.Floor(houre1 / phepbu) * phepbu / Constant.INT_60_VALUE, iRound);
                                        }
                                    }
                                    else
                                    {
                                        Utils.ConvertValueEmptyForDecimal(ref ngaycong);
                                    }

                                    // Adds this punch's amount to its target column. Amounts for
                                    // WORK_TIME_VALUE are also kept in tongngaycong for the
                                    // overwrite below.
                                    drdetail[sNameFieldRound] = Convert.ToDecimal(drdetail[sNameFieldRound]) + ngaycong;
                                    if (sNameFieldRound.Equals(tbHRS_SHIFT.WORK_TIME_VALUE))
                                    {
                                        tongngaycong = tongngaycong + ngaycong;
                                    }
                                }
                            }
                            else
                            {
                                Utils.ConvertValueEmptyForDecimal(ref sophutdi);
                                if (Functions.NEQ(houre1, Constant.DECIMAL_ZERO))
                                {
                                    if (Functions.LT(houre1, Convert.ToDecimal(di)))
                                    {
                                        if (Functions.EQ(time_work, Constant.DECIMAL_ZERO))
                                            time_work = Constant.DECIMAL_ONE;
                                        if (Functions.LT(houre1 % time_work, Convert.ToDecimal(ve)))
                                        {
                                            sophutdi = Functions.Round((Math.Floor(houre1 / time_work) + Constant.DECIMAL_ONE) * time_work / Constant.INT_60_VALUE, iRound);
                                        }
                                        else
                                        {
                                            sophutdi = Functions.Round(Math.Floor(houre1 / time_work) * time_work / Constant.INT_60_VALUE, iRound);
                                        }
                                    }
                                    else
                                    {
                                        Utils.ConvertValueEmptyForDecimal(ref sophutdi);
                                    }

                                    drdetail[sNameFieldRound] = Convert.ToDecimal(drdetail[sNameFieldRound]) + sophutdi;
                                    if (sNameFieldRound.Equals(tbHRS_SHIFT.WORK_TIME_VALUE))
                                    {
                                        tongngaycong = tongngaycong + sophutdi;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // As in the arrPara path, WORK_TIME_VALUE is set to tongngaycong whenever the guard
            // passes, replacing the row-by-row sums written into that column.
            if (Functions.NEQ(tongngaycong, Constant.DECIMAL_ZERO))
            {
                drdetail[tbHRS_SHIFT.WORK_TIME_VALUE] = tongngaycong;
            }

            // Closes the edit on drdetail for the single-window path.
            drdetail.EndEdit();
        }

    }
}
