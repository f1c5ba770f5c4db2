/*
 * Turns clock-in and clock-out times into worked time for timekeeping rows. CalcWorking sums how
 * much of one in/out pair overlaps two shift segments. RoundMinute walks the employee's rows in
 * HrEmployee_work_time, clips the row's DATE_IN to D_ATETIME_OUT span to each window, rounds the
 * minutes and adds the hours into the column named by the window's SPECIFIC field. To pick those
 * columns it may resolve the day type through the wait view, a holiday check or the day list
 * AllowBreakdown reads from Hr_Workdayoff. All three methods read tables of the shared DataSet, so
 * those tables must be filled before the calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        #region DoTong hop

        #region Function CalcWorking

        /// <summary>
        /// Returns the time between timeIn and timeOut that falls inside the first segment plus the
        /// time inside the second segment, each span converted by TimeSpanToDecimal before they are
        /// added.
        /// </summary>
        private decimal CalcWorking(DateTime timeIn, DateTime timeOut, DateTime firstStart, DateTime firstEnd, DateTime secondStart, DateTime secondEnd)
        {
            decimal[] CalcWork = new decimal[2];
            CalcWork[0] = 0;
            CalcWork[1] = 0;

            // timeOut lands inside the first segment, so counting runs from the later of timeIn
            // and firstStart up to timeOut and the second segment gets nothing.
            if (timeOut.CompareTo(firstStart) > 0 && timeOut.CompareTo(firstEnd) <= 0)
            {
                if (timeIn.CompareTo(firstStart) >= 0)
                {
                    CalcWork[0] = TimeSpanToDecimal(timeOut - timeIn, cf8704336d15a45f7de7a603718d2001b);
                }
                else
                {
                    CalcWork[0] = TimeSpanToDecimal(timeOut - firstStart, cf8704336d15a45f7de7a603718d2001b);
                }

                CalcWork[1] = 0;
            }
            else if (timeOut.CompareTo(firstEnd) > 0)
            {
                // timeOut is past the first segment, so that segment is counted from the later of
                // timeIn and firstStart up to firstEnd, or not at all when timeIn is at or after
                // firstEnd.
                if (timeIn.CompareTo(firstStart) <= 0)
                {
                    CalcWork[0] = TimeSpanToDecimal(firstEnd - firstStart, cf8704336d15a45f7de7a603718d2001b);
                }
                else if (timeIn.CompareTo(firstEnd) < 0)
                {
                    CalcWork[0] = TimeSpanToDecimal(firstEnd - timeIn, cf8704336d15a45f7de7a603718d2001b);
                }
                else
                {
                    CalcWork[0] = 0;
                }

                // The second segment is clipped the same way: the part after the later of timeIn
                // and secondStart, capped at timeOut or secondEnd.
                if (timeOut.CompareTo(secondStart) > 0 && timeOut.CompareTo(secondEnd) <= 0)
                {
                    if (timeIn.CompareTo(secondStart) >= 0)
                    {
                        CalcWork[1] = TimeSpanToDecimal(timeOut - timeIn, cf8704336d15a45f7de7a603718d2001b);
                    }
                    else
                    {
                        CalcWork[1] = TimeSpanToDecimal(timeOut - secondStart, cf8704336d15a45f7de7a603718d2001b);
                    }
                }
                else if (timeOut.CompareTo(secondEnd) > 0)
                {
                    if (timeIn.CompareTo(secondStart) <= 0)
                    {
                        CalcWork[1] = TimeSpanToDecimal(secondEnd - secondStart, cf8704336d15a45f7de7a603718d2001b);
                    }
                    else if (timeIn.CompareTo(secondEnd) <= 0)
                    {
                        CalcWork[1] = TimeSpanToDecimal(secondEnd - timeIn, cf8704336d15a45f7de7a603718d2001b);
                    }
                    else
                    {
                        CalcWork[1] = 0;
                    }
                }
                else
                {
                    CalcWork[1] = 0;
                }
            }
            else
            {
                // timeOut at or before firstStart means no overlap with either segment.
                CalcWork[0] = 0;
                CalcWork[1] = 0;
            }

            // Example: in 07:30, out 17:00, segments 08:00-12:00 and 13:00-17:00 give 4h (firstEnd
            // - firstStart) plus 4h (timeOut - secondStart), each converted and then summed.
            return CalcWork[0] + CalcWork[1];
        }

        #endregion

        #region Function AllowBreakdown

        /// <summary>
        /// Returns the ex_Day_Week text of the first matching Hr_Workdayoff row whose Name equals a
        /// checked entry of the comma list in day, or an empty string when day is empty or nothing
        /// matches.
        /// </summary>
        private string AllowBreakdown(string day, ref bool SaturdayDayOff)
        {
            try
            {
                // Reset first, so the flag only becomes true through a matched row.
                SaturdayDayOff = false;
                if (day.Length > 0)
                {
                    string[] date = day.Split(',');
                    // The step of 2 means odd-position entries are never compared. With an odd
                    // count, the last entry is still compared.
                    for (int i = 0; i < date.Length; i += 2)
                    {
                        foreach (DataRow dr in DataSet.Tables["Hr_Workdayoff"].Rows)
                        {
                            if (dr["Name"].ToString() == date[i])
                            {
                                // Rows with an empty ex_Day_Week are passed over and the search
                                // goes on.
                                if (dr["ex_Day_Week"].ToString() != "")
                                {
                                    SaturdayDayOff = Convert.ToBoolean(dr["SaturdayDayOff"]);
                                    return dr["ex_Day_Week"].ToString();
                                }
                            }
                        }
                    }
                    return string.Empty;
                }

                return string.Empty;
            }
            catch (Exception E)
            {
                throw E;
            }
        }

        #endregion

        #region Procedure RoundMinute

        /// <summary>
        /// For each of the employee's work windows, adds the rounded hours worked inside that
        /// window to the column of r that the window names; minMinutes is the least span that
        /// counts, roundValue the step in minutes and roundMinute the remainder above which the
        /// step rounds up.
        /// </summary>
        private void RoundMinute(DataRow r, int minMinutes, int roundMinute, decimal roundValue)
        {
            decimal iworkday = 0, workTimeSum = 0;
            TimeSpan ts = default(TimeSpan);
            if (this.DataSet.Tables["HrEmployee_work_time"].Rows.Count > 0)
            {
                for (int i = 1; i <= 3; i++)
                {
                    // Reads NumberOfMinLate1 to NumberOfMinLate3; a value already equal to zero is
                    // written back as 0.
                    if (Convert.ToDecimal(r[ConstantStr.NumberOfMinLate + i.ToString()]) == decimal.Zero)
                    {
                        r[ConstantStr.NumberOfMinLate + i.ToString()] = 0;
                    }
                }

                // Ensures the day type is looked up at most once per call, for the first window
                // that starts on the next day; later windows reuse it.
                bool dayTypeFound = false;
                string workdayType = r["WorkDay_Type"].ToString();

                foreach (DataRow workTime in this.DataSet.Tables["HrEmployee_work_time"].Rows)
                {
                    if (workTime.RowState != DataRowState.Deleted)
                    {
                        if (workTime["Employee_Code"].ToString() == r["Employee_Code"].ToString())
                        {
                            iworkday = 0;
                            var workTimeIn = Convert.ToDateTime(workTime["WORK_TIME_IN"]);
                            var workTimeOut = Convert.ToDateTime(workTime["WORK_TIME_OUT"]);

                            var dayOut = Convert.ToDateTime(r["D_ATETIME_OUT"]);
                            var dayIn = Convert.ToDateTime(r["DATE_IN"]);

                            var isTimeIn = Convert.ToBoolean(workTime["IS_TIME_IN"]);
                            var isTimeOut = Convert.ToBoolean(workTime["IS_TIME_OUT"]);

                            var workPatttern = Convert.ToInt16(workTime["WORK_PATTERN"]);

                            workTimeSum = 0;
                            string dayBreakdown = string.Empty;
                            ts = default(TimeSpan);
                            string workTimeColumn, specificColumn;

                            // IS_TIME_IN marks a window that begins on the following day, so its
                            // start is moved forward one day before comparison.
                            if (isTimeIn)
                            {
                                workTimeIn = workTimeIn.AddDays(1);

                                if (!dayTypeFound)
                                {
                                    if (this.DataSet.Tables["View_Workday_Timekeeping_Wait"].Rows.Count > 0)
                                    {
                                        DataRowCollection work_Day_Res = this.DataSet.Tables["View_Workday_Timekeeping_Wait"].Rows;

                                        object[] key = new object[1];
                                        key[0] = r["EmployeeID"];

                                        // Find needs a primary key on the view; with no row for
                                        // this EmployeeID the type stays as read from r.
                                        DataRow dr = work_Day_Res.Find(key);
                                        if (dr != null)
                                        {
                                            workdayType = dr["WorkDay_Type"].ToString();
                                        }
                                    }
                                    else if (IsHoliday(cb8d368a79b7aad7e47559a9683fcd4d0.AddDays(1)))
                                    {
                                        workdayType = Hr_Workday_Type.Holiday;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            bool SaturdayDayOff = false;
                                            // A failure here is swallowed and leaves dayBreakdown
                                            // empty, which falls through to the default list
                                            // below.
                                            dayBreakdown = AllowBreakdown(r["PersonnelID"].ToString(), ref SaturdayDayOff);
                                        }
                                        catch
                                        {
                                        }

                                        if (dayBreakdown == string.Empty)
                                        {
                                            dayBreakdown = cb00d5f3c4e3316b2824a60db590e8f32;
                                        }

                                        // The day name of the shifted window start decides between
                                        // a working day and a day off.
                                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(workTimeIn.DayOfWeek.ToString().Trim(), dayBreakdown))
                                        {
                                            workdayType = Hr_Workday_Type.DayOfWork;
                                        }
                                        else
                                        {
                                            workdayType = Hr_Workday_Type.DayOff;
                                        }
                                    }
                                    dayTypeFound = true;
                                }
                            }
                            if (isTimeOut)
                            {
                                workTimeOut = workTimeOut.AddDays(1);
                            }

                            // The day type picks which column pair of the work-time row applies,
                            // e.g. a type "x" reads work_time + "X" and "SPECIFICX".
                            workTimeColumn = EntitiesHr.Hr_Employee_Work_Time.work_time + workdayType.ToUpper();
                            specificColumn = "SPECIFIC" + workdayType.ToUpper();

                            if (workTime[specificColumn].ToString().Length > 0)
                            {
                                // The SPECIFIC field holds the name of a column of r; windows with
                                // an empty or unknown name add nothing.
                                if (r.Table.Columns.Contains(workTime[specificColumn].ToString()))
                                {
                                    int WorkTime_Type = Convert.ToInt32(workTime[workTimeColumn]);

                                    // Four overlap cases: presence covers the whole window, ends
                                    // inside it, starts inside it, or lies fully within it; with
                                    // no overlap ts stays zero.
                                    if (dayIn.CompareTo(workTimeIn) <= 0 && dayOut.CompareTo(workTimeOut) >= 0)
                                    {
                                        ts = workTimeOut - workTimeIn;
                                    }
                                    else if (dayIn.CompareTo(workTimeIn) <= 0 && dayOut.CompareTo(workTimeIn) > 0 && dayOut.CompareTo(workTimeOut) <= 0)
                                    {
                                        ts = dayOut - workTimeIn;
                                    }
                                    else if (dayIn.CompareTo(workTimeIn) >= 0 && dayIn.CompareTo(workTimeOut) < 0 && dayOut.CompareTo(workTimeOut) >= 0)
                                    {
                                        ts = workTimeOut - dayIn;
                                    }
                                    else if (dayIn.CompareTo(workTimeIn) > 0 && dayOut.CompareTo(workTimeOut) < 0)
                                    {
                                        ts = dayOut - dayIn;
                                    }

                                    // Only the Hours and Minutes parts of ts are used, so seconds
                                    // are dropped and a zero span adds nothing.
                                    if (ts.Hours > 0 || ts.Minutes > 0)
                                    {
                                        workTimeSum = ts.Hours * 60 + ts.Minutes;
                                        if (workTimeSum >= minMinutes)
                                        {
                                            if (roundValue == decimal.Zero)
                                            {
                                                // A zero step would divide by zero, so it becomes
                                                // one minute.
                                                roundValue = decimal.One;
                                            }
                                            // Example with step 15 and roundMinute 7: 487 minutes
                                            // leaves 7, not above 7, so 32*15 = 480 gives 8.0; 488
                                            // leaves 8, so 33*15 = 495 gives 8.25.
                                            if (workTimeSum % roundValue > roundMinute)
                                            {
                                                iworkday = Functions.Round((Math.Floor(workTimeSum / roundValue) + decimal.One) * roundValue / 60m, cf8704336d15a45f7de7a603718d2001b);
                                            }
                                            else
                                            {
                                                iworkday = Functions.Round(Math.Floor(workTimeSum / roundValue) * roundValue / 60m, cf8704336d15a45f7de7a603718d2001b);
                                            }
                                        }
                                        else
                                        {
                                            iworkday = 0;
                                        }
                                    }

                                    // Adds rather than overwrites, so several windows naming the
                                    // same column accumulate in it.
                                    r[workTime[specificColumn].ToString()] = Convert.ToDecimal(r[workTime[specificColumn].ToString()]) + iworkday;
                                }
                            }

                            r.EndEdit();
                        }
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
