/*
 * Converts an employee's clock-in and clock-out times for one worksheet row into worked time per
 * shift column, and filters lists of punch times. RecalubateTimeWork clears the R_ columns, picks
 * the effective in and out times, then walks every T_HR_WORKSHEET_DATA row for the same shift. For
 * each row it overlaps the punches with that row's time window and adds the result to the column
 * the row names. Values are added either as raw minutes that are rounded in a last pass, or as
 * hours already rounded per row. RemoveDatetimeExcess keeps only punch pairs whose gap reaches a
 * minimum number of minutes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Collections;
using GARRERIA.Tools;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3_1 : Base.Classes.ObjectBase
    {
        /// <summary>
        /// checkOutMorning, checkInAffnoon and TimeMinInDay are plain value parameters, so
        /// overwriting them from a shift row changes only this call. The method writes into
        /// Dr_WorkSheet and closes with EndEdit, but only when T_HR_WORKSHEET_DATA has rows.
        /// </summary>
        private static void RecalubateTimeWork(DataSet Cms, DataRow Dr_WorkSheet, DateTime[] Arr_DateModifyShifts, bool isManyShift, bool checkLate, int checkOutMorning, int checkInAffnoon, decimal TimeMinInDay)
        {
            // Holds the minutes of overlap for the shift row being processed. It is reset for each
            // matching row.
            decimal timeMinDay = 0;
            TimeSpan tsDate = new TimeSpan();
            // Holds the rounded hours for one shift row when WORK_TIME-based counting is active.
            decimal TimeMinOut = 0;
            if (Cms.Tables["T_HR_WORKSHEET_DATA"].Rows.Count > 0)
            {
                //Gán giá trị bằng 0 cho các cột R_
                for (int indexCol = 30; indexCol <= 60; indexCol = indexCol + 6)
                {
                    // R_30 to R_60, in steps of 6, are zeroed before accumulating.
                    Dr_WorkSheet["R_" + indexCol.ToString()] = 0;
                }
                //Biểu thị có sử dụng tính nhiều ca
                bool IsCheckManyShift = false;
                //Biểu thị có sử dụng tính theo kiểu châm công
                bool IsCheckwork = false;
                // Starts as the worksheet's own shift. It may be replaced once by the previous
                // day's shift, and the new name then stays in effect for all later rows.
                string strNameShift = Dr_WorkSheet["SHIFT"].ToString();
                DateTime DateShift;
                // With checkLate set, the row is processed only if at least one of the four punch
                // columns equals Day_Work. If none does, control jumps to Ketthuc and the R_
                // columns stay at zero.
                if (checkLate)
                {
                    DateShift = Convert.ToDateTime(Dr_WorkSheet["TIME_IN_MORNING"]);
                    if (DateShift.CompareTo(Day_Work) != 0)
                    {
                        DateShift = Convert.ToDateTime(Dr_WorkSheet["TIME_IN_AFFNOON"]);
                        if (DateShift.CompareTo(Day_Work) != 0)
                        {
                            DateShift = Convert.ToDateTime(Dr_WorkSheet["TIME_OUT_AFFNOON"]);
                            if (DateShift.CompareTo(Day_Work) != 0)
                            {
                                DateShift = Convert.ToDateTime(Dr_WorkSheet["TIME_OUT_MORNING"]);
                                if (DateShift.CompareTo(Day_Work) != 0)
                                {
                                    goto Ketthuc;
                                }
                            }
                        }
                    }
                }
                // The morning in and out punches are used by default.
                DateTime dateIn1 = Convert.ToDateTime(Dr_WorkSheet["TIME_IN_MORNING"]);
                DateTime dateOut2 = Convert.ToDateTime(Dr_WorkSheet["TIME_OUT_MORNING"]);
                // A morning punch equal to Day_Work is treated as missing and replaced by the
                // afternoon counterpart. dateIn1 falls back to TIME_OUT_AFFNOON and dateOut2 to
                // TIME_IN_AFFNOON.
                if (dateIn1.CompareTo(Day_Work) == 0)
                {
                    dateIn1 = Convert.ToDateTime(Dr_WorkSheet["TIME_OUT_AFFNOON"]);
                }
                if (dateOut2.CompareTo(Day_Work) == 0)
                {
                    dateOut2 = Convert.ToDateTime(Dr_WorkSheet["TIME_IN_AFFNOON"]);
                }
                IEnumerator ie = Cms.Tables["T_HR_WORKSHEET_DATA"].Rows.GetEnumerator();
                while (ie.MoveNext())
                {
                    DataRow drShift = ie.Current as DataRow;
                    // Only rows of T_HR_WORKSHEET_DATA for the same SHIFT take part. Several such
                    // rows can each add to their own target column.
                    if (drShift["SHIFT"].ToString() == Dr_WorkSheet["SHIFT"].ToString())
                    {
                        DateTime timelimit1 = Convert.ToDateTime(drShift["LIMIT_SHIFT1"]);
                        DateTime timelimit2 = Convert.ToDateTime(drShift["LIMIT_SHIFT2"]);
                        bool bApAnOffNoOnNext = Convert.ToBoolean(drShift["IS_OT_PREV_DAY"]);
                        bool bApAnNext = Convert.ToBoolean(drShift["IS_OT_LAST_DAY"]);
                        short AfNext = Convert.ToInt16(drShift["AF_IN_NEXT"]);
                        // A nonzero WORK_TIME switches to per-row rounding and takes the rounding
                        // thresholds from this row. IsCheckwork is never reset, so once true it
                        // also holds for later rows and blocks the final rounding pass.
                        if (Convert.ToDecimal(drShift["WORK_TIME"]) != 0)
                        {
                            TimeMinInDay = Convert.ToDecimal(drShift["WORK_TIME"]);
                            checkOutMorning = Convert.ToInt32(drShift["CHECK_OUT_MORNING"]);
                            checkInAffnoon = Convert.ToInt32(drShift["CHECK_IN_AFFNOON"]);
                            IsCheckwork = true;
                        }
                        #region "DATE CHECK"
                        // The overlap is cleared so that a row whose window does not match any
                        // case adds nothing.
                        timeMinDay = 0;
                        string EmpShiftCheck = string.Empty;
                        tsDate = new TimeSpan();
                        #endregion
                        #region "XỬ LÝ WEIGHT CA TRONG NGÀY"
                        //Nếu có xuất hiện ca đêm trên miền sáng sẽ tính là ca của ngày sau
                        if (bApAnOffNoOnNext)
                        {
                            // The window start moves to the next day, for a shift whose start
                            // falls on the following calendar day.
                            timelimit1 = timelimit1.AddDays(1);
                            if (!IsCheckManyShift)
                            {
                                // Only the first row with IS_OT_PREV_DAY performs this lookup,
                                // guarded by IsCheckManyShift.
                                DataRowCollection rowsShift = Cms.Tables["T_HR_SHIFT_PREV_DAY"].Rows;
                                object[] keys = new object[1];
                                keys[0] = Dr_WorkSheet["EMPLOYEE_ID"];
                                // DataRowCollection.Find needs a primary key on
                                // T_HR_SHIFT_PREV_DAY keyed by employee. It returns null when the
                                // employee has no row there, and the current shift name is then
                                // kept.
                                DataRow drPrevShift = rowsShift.Find(keys);
                                if (drPrevShift != null)
                                {
                                    strNameShift = drPrevShift["SHIFT"].ToString();
                                }
                                IsCheckManyShift = true;
                            }
                        }
                        if (bApAnNext)
                        {
                            timelimit2 = timelimit2.AddDays(1);
                        }
                        // The column "TIME_" plus the upper-cased shift name holds the name of the
                        // worksheet column that receives the time.
                        EmpShiftCheck = "TIME_" + strNameShift.ToUpper();
                        #endregion
                        #region "PHẦN TÍNH CÁC TRƯỜNG HỢP"
                        //Ca bình thường
                        if (drShift[EmpShiftCheck].ToString().Length > 2)
                        {
                            // Time is added only if that target name is longer than two characters
                            // and exists as a column of the worksheet table.
                            if (Dr_WorkSheet.Table.Columns.Contains(drShift[EmpShiftCheck].ToString()))
                            {
                                #region "Các trường hợp trong ngày: 8.1 --> 8.5"
                                // Case 1: the punches cover the whole window, so the full window
                                // length is counted. For a window 08:00–12:00 with punches
                                // 07:50–12:10, that gives 4 hours.
                                if (dateIn1.CompareTo(timelimit1) <= 0)
                                {
                                    if (dateOut2.CompareTo(timelimit2) >= 0)
                                    {
                                        tsDate = timelimit2.Subtract(timelimit1);
                                        goto tinhCongNgay;
                                    }
                                }
                                // Case 2: the employee arrived before the window but left inside
                                // it. For the window above with punches 07:50–11:30, the overlap
                                // is 3h30.
                                if (dateIn1.CompareTo(timelimit1) <= 0)
                                {
                                    if (dateOut2.CompareTo(timelimit1) > 0)
                                    {
                                        if (dateOut2.CompareTo(timelimit2) <= 0)
                                        {
                                            tsDate = dateOut2.Subtract(timelimit1);
                                            goto tinhCongNgay;
                                        }
                                    }
                                }
                                // Case 3: the employee arrived inside the window and left after it
                                // ends.
                                if (dateIn1.CompareTo(timelimit1) >= 0)
                                {
                                    if (dateIn1.CompareTo(timelimit2) < 0)
                                    {
                                        if (dateOut2.CompareTo(timelimit2) >= 0)
                                        {
                                            tsDate = timelimit2.Subtract(dateIn1);
                                            goto tinhCongNgay;
                                        }
                                    }
                                }
                                // Case 4: both punches fall inside the window. With no overlap,
                                // none of the cases sets tsDate and it stays zero.
                                if (dateIn1.CompareTo(timelimit1) > 0)
                                {
                                    if (dateOut2.CompareTo(timelimit2) < 0)
                                    {
                                        tsDate = dateOut2.Subtract(dateIn1);
                                    }
                                }
                                #endregion
                            // Only a positive span is counted. A zero or negative span has no
                            // positive Hours or Minutes.
                            tinhCongNgay:
                                if (tsDate.Hours > 0 || tsDate.Minutes > 0)
                                {
                                    // Minutes are built from Hours and Minutes only, so whole days
                                    // and seconds of the span are dropped.
                                    timeMinDay = Convert.ToDecimal(tsDate.Hours * 60 + tsDate.Minutes);
                                    if (!IsCheckwork)
                                    {
                                        Dr_WorkSheet[drShift[EmpShiftCheck].ToString()] = Convert.ToDecimal(Dr_WorkSheet[drShift[EmpShiftCheck].ToString()]) + timeMinDay;
                                    }
                                    else//Chấm công đương theo số giờ trong ngày
                                    {
                                        TimeMinOut = 0;
                                        if (timeMinDay != 0)
                                        {
                                            if (timeMinDay >= checkOutMorning)
                                            {
                                                // A zero unit is replaced by 1 so the division and
                                                // modulo below cannot divide by zero.
                                                if (TimeMinInDay == 0)
                                                {
                                                    TimeMinInDay = 1;
                                                }
                                                //Làm tròn số đi muộn về sớm
                                                if (timeMinDay % TimeMinInDay >= checkInAffnoon)
                                                {
                                                    // Time below checkOutMorning counts as 0. Otherwise
                                                    // it is cut into units of TimeMinInDay minutes: a
                                                    // remainder of at least checkInAffnoon rounds up to
                                                    // the next unit, and a smaller one rounds down. The
                                                    // result is in hours. With a unit of 30 and a
                                                    // threshold of 15, 230 minutes has remainder 20, so
                                                    // it becomes 8×30/60 = 4; 220 minutes has remainder
                                                    // 10, so it becomes 3.5.
                                                    TimeMinOut = Functions.Round((Math.Floor(timeMinDay / TimeMinInDay) + 1) * TimeMinInDay / 60, cf8704336d15a45f7de7a603718d2001b);
                                                }
                                                else
                                                    TimeMinOut = Functions.Round(Math.Floor(timeMinDay / TimeMinInDay) * TimeMinInDay / 60, cf8704336d15a45f7de7a603718d2001b);
                                            }
                                            else
                                                TimeMinOut = 0;
                                            // In this mode the column accumulates already-rounded
                                            // hours, one addition per matching shift row.
                                            Dr_WorkSheet[drShift[EmpShiftCheck].ToString()] = Convert.ToDecimal(Dr_WorkSheet[drShift[EmpShiftCheck].ToString()]) + TimeMinOut;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
                // Without WORK_TIME counting, the columns hold raw summed minutes. Only the six R_
                // columns are rounded here; other target columns keep their minutes.
                if (!IsCheckwork)
                {
                    for (int i = 30; i <= 60; i = i + 6)
                    {
                        // The same threshold and unit rounding as the per-row branch is applied to
                        // the accumulated total.
                        decimal valueTimesUnit = Convert.ToDecimal(Dr_WorkSheet["R_" + i.ToString()]);
                        decimal valueTimeTotalUnit = 0;
                        if (valueTimesUnit != 0)
                        {
                            if (valueTimesUnit >= checkOutMorning)
                            {
                                if (TimeMinInDay == 0)
                                {
                                    TimeMinInDay = 1;
                                }
                                //Làm tròn số đi muộn về sớm
                                if (valueTimesUnit % TimeMinInDay >= checkInAffnoon)
                                {
                                    valueTimeTotalUnit = Functions.Round((Math.Floor(valueTimesUnit / TimeMinInDay) + 1) * TimeMinInDay / 60, cf8704336d15a45f7de7a603718d2001b);
                                }
                                else
                                    valueTimeTotalUnit = Functions.Round(Math.Floor(valueTimesUnit / TimeMinInDay) * TimeMinInDay / 60, cf8704336d15a45f7de7a603718d2001b);
                            }
                            else
                                valueTimeTotalUnit = 0;
                            Dr_WorkSheet["R_" + i.ToString()] = valueTimeTotalUnit;
                        }
                    }
                }
            // This is reached both after normal processing and by the jump from the checkLate
            // test. Either way, pending edits on the row are committed.
            Ketthuc:
                Dr_WorkSheet.EndEdit();
            }
        }
        /// <summary>
        /// Returns whole minutes from Hours and Minutes. Days and seconds are ignored, so a span of
        /// 1 day 2h30m gives 150.
        /// </summary>
        private static int DecimalToInt(TimeSpan num)
        {
            int hou = num.Hours;
            int min = num.Minutes;
            return hou * 60 + min;
        }

        /// <summary>
        /// Xóa phần tử ngày thừa dựa vào thời gian ký hiệu
        /// </summary>
        private static DateTime[] RemoveDatetimeExcess(DateTime[] arr_Date, int TimeSign, bool isShift, DateTime DateConvert)
        {
            // When isShift is set, this flag is raised by the first qualifying pair whose later
            // time is at or before DateConvert. That pair is dropped, and from then on every
            // remaining pair is skipped as well.
            bool IsRemoveDate = false;
            //Tạo 1 mảng mới có size giống như mảng cũ:
            DateTime[] arr_NewDateTime = new DateTime[arr_Date.Length];
            // TimeSign is the minimum gap in minutes between the two punches of a pair.
            TimeSpan Ts_CountTime = new TimeSpan(0, TimeSign, 0);
            int indexNewDate = 0;
            // The array is read as in/out pairs from the end: (Length-2, Length-1), (Length-4,
            // Length-3), and so on. For an odd length, element 0 is never paired. Only the later
            // element of each pair whose gap reaches TimeSign is kept.
            for (int index = arr_Date.Length - 1; index > 0; index = index - 2)
            {
                //Xét giá trị đưa vào là mảng theo cặp giờ quẹt vào và giờ quẹt ra
                if (Convert.ToDateTime(arr_Date[index]) - Convert.ToDateTime(arr_Date[index - 1]) >= Ts_CountTime)
                {
                    if (!isShift || !IsRemoveDate)
                    {
                        if (isShift)
                        {
                            if (arr_Date[index].CompareTo(DateConvert) <= 0)
                            {
                                IsRemoveDate = true;
                                continue;
                            }
                        }
                        arr_NewDateTime[indexNewDate] = arr_Date[index];
                        indexNewDate = indexNewDate + 1;
                    }
                }
            }
            //Gán thêm giá trị cuối cùng của thời gian chấm công
            arr_NewDateTime[indexNewDate] = arr_Date[0];
            // Element 0 is always appended after the loop, so the array needs at least one
            // element. The kept count is indexNewDate + 1.
            int SizeOld = indexNewDate;
            //Tạo mảng được lọc theo số lượng phần tử tồn tại
            DateTime[] arr_NewIndexDateExists = new DateTime[indexNewDate + 1];
            // Copies the kept values back in reverse, which restores ascending index order. With
            // four punches and both gaps large enough, the result is [a0, a1, a3].
            for (int index = 0; index <= SizeOld; index++)
            {
                arr_NewIndexDateExists[index] = arr_NewDateTime[indexNewDate];
                indexNewDate = indexNewDate - 1;
            }
            // The returned array is sized to exactly the kept elements, with no trailing default
            // DateTime values.
            return arr_NewIndexDateExists;
        }
    }
}
