/*
 * Turns one employee's punch times for a day into worked hours for each scheduled shift row, and
 * adds those hours to columns of the employee's work-data row. There are two paths. If the forget
 * policy is on and all four punches are present, each row's minutes come from GetTimeShiftSOnOff.
 * Otherwise the first and last available punches are overlapped with each shift window. In both
 * paths the target column is chosen through the row's work-field column, and minutes are rounded
 * to whole blocks before being added, so drCurEmpInfo is changed in place and EndEdit is called
 * before returning.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.Sql;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Data;
using DevExpress.XtraPrinting;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        /// <summary>
        /// Adds to existing values rather than overwriting, so calling it twice for the same
        /// schedule rows doubles the totals. MaximumEx is passed by value; the zero-to-one guard
        /// below changes it only for the rest of this call.
        /// </summary>
        private static void CalculatorEmpWorkDataRows(DataSet dsEmployeeWrokShift, DataRow[] lstDRSchedule, DataRow drCurEmpInfo, DateTime[] lstHoliday, bool isCalculatorOtNotChangeDate, bool isForgetPolicy, int OverflowTimeNew, int OverflowTimeEx, decimal MaximumEx)
        {
            // Sum of all amounts added to the impact column during the current path, reset before
            // the overlap loop.
            decimal TotalImpack = 0;
            decimal convertMode = 0, convertModeMid = 0, convertModeFix = 0, convertModeEx = 0;
            // With no schedule rows the method returns without touching the employee row and
            // without calling EndEdit.
            if (lstDRSchedule == null || lstDRSchedule.Length == 0)
            {
                return;
            }
            // Default float column; each loop iteration resets curColumn to this value so a
            // next-day override from one row does not carry into the next.
            string curColumn = drCurEmpInfo["SHIFT_G_FLOAT_COL"].ToString();
            // The forget-policy path is taken only when every one of the four punches differs from
            // DATETIME_MIN; if any is missing, control falls through to the overlap path below.
            if (isForgetPolicy)
            {
                DateTime time_gt_in_1 = Convert.ToDateTime(drCurEmpInfo["SH1_GT_IN"]);
                if (time_gt_in_1.CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                {
                    DateTime time_gt_out_1 = Convert.ToDateTime(drCurEmpInfo["SH1_GT_OUT"]);
                    if (time_gt_out_1.CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                    {
                        DateTime time_gt_in_2 = Convert.ToDateTime(drCurEmpInfo["SH2_GT_IN"]);
                        if (time_gt_in_2.CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                        {
                            DateTime time_gt_out_2 = Convert.ToDateTime(drCurEmpInfo["SH2_GT_OUT"]);
                            if (time_gt_out_2.CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                            {
                                decimal rtValue = 0m;
                                // The four punches are read again here as the round boundaries
                                // passed to GetTimeShiftSOnOff.
                                DateTime inRound1 = Convert.ToDateTime(drCurEmpInfo["SH1_GT_IN"]);
                                DateTime outRound1 = Convert.ToDateTime(drCurEmpInfo["SH1_GT_OUT"]);
                                DateTime inRound2 = Convert.ToDateTime(drCurEmpInfo["SH2_GT_IN"]);
                                DateTime outRound2 = Convert.ToDateTime(drCurEmpInfo["SH2_GT_OUT"]);
                                foreach (DataRow drShift in lstDRSchedule)
                                {
                                    // Rows marked deleted in their DataTable are skipped, since
                                    // reading fields of a deleted row throws.
                                    if (drShift.RowState != DataRowState.Deleted)
                                    {
                                        DateTime timeIn = Convert.ToDateTime(drShift["TIME_IN"]);
                                        DateTime timeOut = Convert.ToDateTime(drShift["TIME_OUT"]);
                                        bool via1Day = Convert.ToBoolean(drShift["VIA_1_DAY"]);
                                        bool via2Day = Convert.ToBoolean(drShift["VIA_2_DAY"]);
                                        short numberBreak = Convert.ToInt16(drShift["SHIFT_N_NUM_BREAK"]);
                                        decimal wMark = Convert.ToDecimal(drShift["SHIFT_N_WORK_MARK"]);
                                        int wDay = Convert.ToInt32(drShift["SHIFT_N_WORK"]);
                                        int wHour = Convert.ToInt32(drShift["SHIFT_N_HOUR_OF_WORK"]);
                                        rtValue = 0;
                                        curColumn = drCurEmpInfo["SHIFT_G_FLOAT_COL"].ToString();
                                        // A shift that starts on the next day has its start moved
                                        // forward one day. For a non-holiday row, the float column
                                        // is taken from the matching WSHIFT_D record instead.
                                        if (via1Day)
                                        {
                                            timeIn = timeIn.AddDays(1);
                                            if (!Convert.ToBoolean(drShift["IS_HOLIDAY"]))
                                            {
                                                // Rows.Find needs WSHIFT_D to have a two-column
                                                // primary key in this order: shift detail key, then
                                                // employee detail key. If no record matches, the
                                                // employee's default column is kept.
                                                DataRow drow = dsEmployeeWrokShift.Tables["WSHIFT_D"].Rows.Find(new object[] { Convert.ToString(drShift["WSHIFT_D_KEY"]), drCurEmpInfo["EMPL_D_KEY"] });
                                                if (drow != null)
                                                {
                                                    curColumn = drow["SHIFT_G_FLOAT_COL"].ToString();
                                                }
                                            }
                                        }
                                        // Only the end moves forward, so a shift from 22:00 to
                                        // 06:00 becomes 22:00 to 06:00 the next day.
                                        if (via2Day)//nca qua đêm
                                        {
                                            timeOut = timeOut.AddDays(1);
                                        }

                                        // The schedule row holds, under COLUMN_WORK_FIELD plus the
                                        // float column suffix, the name of the employee-row column
                                        // to credit. It is upper-cased so it compares equal to
                                        // COLUMN_WORK_IMPACT_B.
                                        string curWField = drShift[ftuEmployeeWorkDataTable.COLUMN_WORK_FIELD + curColumn.ToUpper()].ToString().ToUpper();
                                        if (Functions.IsHaveData(curWField, string.Empty))
                                        {
                                            // A target column name that the employee table lacks
                                            // is ignored silently.
                                            if (drCurEmpInfo.Table.Columns.Contains(curWField))
                                            {
                                                // The number of decimal places depends on the target
                                                // column and on whether the shift has breaks, and is
                                                // read from the SYS_CONFIG_VA table.
                                                int decimalPlaces = GetDecimalPlaces(curWField, numberBreak != 0, dsEmployeeWrokShift.Tables["SYS_CONFIG_VA"]);
                                                // GetTimeShiftSOnOff's result is multiplied by 60 to
                                                // get minutes, and Convert.ToInt32 then rounds that
                                                // to a whole number.
                                                rtValue = GetTimeShiftSOnOff(timeIn, timeOut, inRound1, outRound1, inRound2, outRound2, decimalPlaces) * 60.0m;
                                                rtValue = Convert.ToInt32(rtValue);
                                                // A work mark of zero means rounding uses MaximumEx
                                                // and OverflowTimeEx. Otherwise the shift's own mark
                                                // and hour-of-work value are used.
                                                if (wMark == 0)
                                                {
                                                    convertModeEx = 0;
                                                    if (rtValue > 0.0m)
                                                    {
                                                        // Minutes below the shift's work threshold credit
                                                        // nothing, although the zero is still added to the
                                                        // column.
                                                        if (rtValue >= wDay)
                                                        {
                                                            // Guards the modulo and division below, which would
                                                            // throw DivideByZeroException with a zero block
                                                            // size.
                                                            if (MaximumEx == 0)
                                                            {
                                                                MaximumEx = 1;
                                                            }
                                                            // Rounds to whole blocks of MaximumEx minutes, and
                                                            // rounds up when the leftover reaches
                                                            // OverflowTimeEx. With MaximumEx 30 and
                                                            // OverflowTimeEx 15: 130 min leaves 10, giving
                                                            // 4×30/60 = 2.0 h, while 140 min leaves 20, giving
                                                            // 5×30/60 = 2.5 h.
                                                            if (rtValue % MaximumEx >= OverflowTimeEx)
                                                            {
                                                                convertModeEx = Functions.Round((Math.Floor(rtValue / MaximumEx) + 1) * MaximumEx / 60.0m, decimalPlaces);
                                                            }
                                                            else
                                                            {
                                                                convertModeEx = Functions.Round(Math.Floor(rtValue / MaximumEx) * MaximumEx / 60.0m, decimalPlaces);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            convertModeEx = 0;
                                                        }
                                                        // Hours are added to whatever the column already
                                                        // holds, so several shift rows that map to the same
                                                        // column accumulate.
                                                        drCurEmpInfo[curWField] = Convert.ToDecimal(drCurEmpInfo[curWField]) + convertModeEx;
                                                        if (curWField == ftuEmployeeWorkDataTable.COLUMN_WORK_IMPACT_B)
                                                        {
                                                            TotalImpack += convertModeEx;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Same rounding with the shift's mark as the block
                                                    // size and wHour as the round-up threshold. With
                                                    // mark 60 and wHour 30, 95 min leaves 35, giving
                                                    // 2×60/60 = 2.0 h.
                                                    convertModeFix = 0;
                                                    if (rtValue > 0.0m)
                                                    {
                                                        if (rtValue >= wDay)
                                                        {
                                                            if (wMark == 0)
                                                            {
                                                                wMark = 1;
                                                            }
                                                            if (rtValue % wMark >= wHour)
                                                            {
                                                                convertModeFix = Functions.Round((Math.Floor(rtValue / wMark) + 1) * wMark / 60.0m, decimalPlaces);
                                                            }
                                                            else
                                                            {
                                                                convertModeFix = Functions.Round(Math.Floor(rtValue / wMark) * wMark / 60.0m, decimalPlaces);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            convertModeFix = 0;
                                                        }
                                                        drCurEmpInfo[curWField] = Convert.ToDecimal(drCurEmpInfo[curWField]) + convertModeFix;
                                                        if (curWField == ftuEmployeeWorkDataTable.COLUMN_WORK_IMPACT_B)
                                                        {
                                                            TotalImpack += convertModeFix;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The early return ends the edit and skips the overlap path
                                // entirely.
                                drCurEmpInfo.EndEdit();
                                return;
                            }
                        }
                    }
                }
            }
            // Overlap path: the day's span is the first check-in to the last check-out. A missing
            // first-round check-in falls back to the second-round one, and a missing second-round
            // check-out falls back to the first-round one.
            DateTime checkIn = Convert.ToDateTime(drCurEmpInfo["SH1_GT_IN"]);
            DateTime checkOut = Convert.ToDateTime(drCurEmpInfo["SH2_GT_OUT"]);
            if (checkIn.CompareTo(GARRERIAMain.DATETIME_MIN) == 0)
            {
                checkIn = Convert.ToDateTime(drCurEmpInfo["SH2_GT_IN"]);
            }
            if (checkOut.CompareTo(GARRERIAMain.DATETIME_MIN) == 0)
            {
                checkOut = Convert.ToDateTime(drCurEmpInfo["SH1_GT_OUT"]);
            }
            // Discards any amount counted before this path so the check after the loop reflects
            // this loop only.
            TotalImpack = 0;
            foreach (DataRow drShift in lstDRSchedule)
            {
                DateTime timeIn = Convert.ToDateTime(drShift["TIME_IN"]);
                DateTime timeOut = Convert.ToDateTime(drShift["TIME_OUT"]);
                bool via1Day = Convert.ToBoolean(drShift["VIA_1_DAY"]);
                bool via2Day = Convert.ToBoolean(drShift["VIA_2_DAY"]);
                decimal wMark = Convert.ToDecimal(drShift["SHIFT_N_WORK_MARK"]);
                int wDay = Convert.ToInt32(drShift["SHIFT_N_WORK"]);
                int wHour = Convert.ToInt32(drShift["SHIFT_N_HOUR_OF_WORK"]);
                short numberBreak = Convert.ToInt16(drShift["SHIFT_N_NUM_BREAK"]);
                curColumn = drCurEmpInfo["SHIFT_G_FLOAT_COL"].ToString();
                // Stays zero when the punches and the shift window do not overlap, and then the
                // row credits nothing.
                TimeSpan realWork = new TimeSpan();
                if (via1Day)
                {
                    timeIn = timeIn.AddDays(1);
                    if (!Convert.ToBoolean(drShift["IS_HOLIDAY"]))
                    {
                        DataRow drow = dsEmployeeWrokShift.Tables["WSHIFT_D"].Rows.Find(new object[] { Convert.ToString(drShift["WSHIFT_D_KEY"]), drCurEmpInfo["EMPL_D_KEY"] });
                        if (drow != null)
                        {
                            curColumn = drow["SHIFT_G_FLOAT_COL"].ToString();
                        }
                    }
                }
                if (via2Day)
                {
                    timeOut = timeOut.AddDays(1);
                }
                // Column selection works exactly as in the forget-policy loop.
                string curWField = drShift[ftuEmployeeWorkDataTable.COLUMN_WORK_FIELD + curColumn.ToUpper()].ToString().ToUpper();
                if (Functions.IsHaveData(curWField, string.Empty))
                {
                    if (drCurEmpInfo.Table.Columns.Contains(curWField))
                    {
                        int decimalPlaces = GetDecimalPlaces(curWField, numberBreak != 0, dsEmployeeWrokShift.Tables["SYS_CONFIG_VA"]);
                        // The four cases are: the punch span covers the whole shift; it starts
                        // early and ends inside; it starts inside and ends late; or it lies wholly
                        // inside. For a shift of 08:00–17:00 with punches at 08:30–17:10, the
                        // third case gives 17:00 − 08:30 = 8 h 30 min.
                        if (checkIn.CompareTo(timeIn) <= 0 && checkOut.CompareTo(timeOut) >= 0)
                        {
                            realWork = timeOut.Subtract(timeIn);
                        }
                        else if (checkIn.CompareTo(timeIn) <= 0 && checkOut.CompareTo(timeIn) > 0 && checkOut.CompareTo(timeOut) <= 0)
                        {
                            realWork = checkOut.Subtract(timeIn);
                        }
                        else if (checkIn.CompareTo(timeIn) >= 0 && checkIn.CompareTo(timeOut) < 0 && checkOut.CompareTo(timeOut) >= 0)
                        {
                            realWork = timeOut.Subtract(checkIn);
                        }
                        else if (checkIn.CompareTo(timeIn) > 0 && checkOut.CompareTo(timeOut) < 0)
                        {
                            realWork = checkOut.Subtract(checkIn);
                        }

                        // Only the Hours and Minutes components are read, so seconds are dropped.
                        if (realWork.Hours > 0 || realWork.Minutes > 0)
                        {
                            // 8 h 30 min becomes 510 minutes, which the block rounding below then
                            // uses.
                            decimal workMinutes = realWork.Hours * 60 + realWork.Minutes;
                            // Same choice of block size as in the forget-policy loop: MaximumEx
                            // when the mark is zero, otherwise the shift's own mark.
                            if (wMark == 0)
                            {
                                convertMode = 0;
                                if (workMinutes > 0)
                                {
                                    // Below the work threshold the credit is zero.
                                    if (workMinutes >= wDay)
                                    {
                                        if (MaximumEx == 0)
                                        {
                                            MaximumEx = 1;
                                        }
                                        // With MaximumEx 60 and OverflowTimeEx 30, 510 min leaves
                                        // 30, which meets the threshold, giving 9×60/60 = 9.0 h.
                                        if (workMinutes % MaximumEx >= OverflowTimeEx)
                                        {
                                            convertMode = Functions.Round((Math.Floor(workMinutes / MaximumEx) + 1) * MaximumEx / 60.0m, decimalPlaces);
                                        }
                                        else
                                        {
                                            convertMode = Functions.Round(Math.Floor(workMinutes / MaximumEx) * MaximumEx / 60.0m, decimalPlaces);
                                        }
                                    }
                                    else
                                    {
                                        convertMode = 0;
                                    }
                                    // The rounded hours are added to the target column, and
                                    // impact-column amounts are also added to the running total.
                                    drCurEmpInfo[curWField] = Convert.ToDecimal(drCurEmpInfo[curWField]) + convertMode;
                                    if (curWField == ftuEmployeeWorkDataTable.COLUMN_WORK_IMPACT_B)
                                    {
                                        TotalImpack += convertMode;
                                    }
                                }
                            }
                            else
                            {
                                convertModeMid = 0;
                                if (workMinutes > 0)
                                {
                                    if (workMinutes >= wDay)
                                    {
                                        if (wMark == 0)
                                        {
                                            wMark = 1;
                                        }
                                        // Rounds up a block when the leftover minutes reach the
                                        // shift's hour-of-work value, and rounds down otherwise.
                                        if (workMinutes % wMark >= wHour)
                                        {
                                            convertModeMid = Functions.Round((Math.Floor(workMinutes / wMark) + 1) * wMark / 60.0m, decimalPlaces);
                                        }
                                        else
                                        {
                                            convertModeMid = Functions.Round(Math.Floor(workMinutes / wMark) * wMark / 60.0m, decimalPlaces);
                                        }
                                    }
                                    else
                                    {
                                        convertModeMid = 0;
                                    }
                                    drCurEmpInfo[curWField] = Convert.ToDecimal(drCurEmpInfo[curWField]) + convertModeMid;
                                    if (curWField == ftuEmployeeWorkDataTable.COLUMN_WORK_IMPACT_B)
                                    {
                                        TotalImpack += convertModeMid;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The impact column keeps whatever it held before the loop plus this call's total,
            // which the loop already added to it directly. When the total is zero, the column
            // keeps its accumulated value.
            if (TotalImpack != 0)
            {
                drCurEmpInfo[ftuEmployeeWorkDataTable.COLUMN_WORK_IMPACT_B] = Convert.ToDecimal(drCurEmpInfo[ftuEmployeeWorkDataTable.COLUMN_WORK_IMPACT_B]);
            }
            // Closes the edit on the employee row so the accumulated values are kept together.
            drCurEmpInfo.EndEdit();
        }
    }
}
