/*
 * Adjusts a day's attendance punches and measures overtime for the temporary timekeeping class.
 * CalculatorJsonMeal takes four-slot time arrays, whose first and last slots are the day's start
 * and end, and returns either a copy with those slots changed or the caller's own array. Which
 * path it takes depends on the leave reason, the customer type, the schedule flags, the meal break
 * row and the planned overtime. CalculatorTimeOverTimePlanDynamic measures how much of a punch
 * interval overlaps a work window. Both rely on class fields such as dterro, timeapart,
 * timeovertimeapart, minapart and the loaded DataSet tables.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        #region  Methods
        private DateTime[] CalculatorJsonMeal(DataRow dr_Work_Times, DataRow dr_schedule, DateTime[] arrdtTimeArrivedLeavingOrder, DateTime[] arrdtTimeArrivedLeaving, DataRow dr_Meal)
        {
            decimal dectimeovertimeTmp;
            try
            {
                string n_Reason = dr_Work_Times["Leave_id"].ToString();
                string c_Id = dr_Work_Times["ID"].ToString();
                // Cloning lets the leave and normal paths edit n_dtWork without changing the
                // caller's arrdtTimeArrivedLeaving, since DateTime elements are values.
                DateTime[] n_dtWork = arrdtTimeArrivedLeaving.Clone() as DateTime[];
                // Scheduled times from the work row, in the same slot order as the punch arrays:
                // start, meal start, meal end, end.
                DateTime[] arrdtWork = new DateTime[4];
                arrdtWork[0] = Convert.ToDateTime(dr_Work_Times["Time_Work_Start"]);
                arrdtWork[1] = Convert.ToDateTime(dr_Work_Times["Time_Work_Start_Meal"]);
                arrdtWork[2] = Convert.ToDateTime(dr_Work_Times["Time_Work_End_Meal"]);
                arrdtWork[3] = Convert.ToDateTime(dr_Work_Times["Time_Work_End"]);
                if (LEAVE_IS_PRIORITY_AND_NOT_IN_WORK_DAY_TMP(n_Reason))
                {
                    // A priority leave reason clears all four slots to dterro, so no attendance is
                    // kept for the day.
                    n_dtWork[0] = dterro;
                    n_dtWork[1] = dterro;
                    n_dtWork[2] = dterro;
                    n_dtWork[3] = dterro;
                }
                else if (Leave_Is_Not_Overtime(n_Reason))
                {
                    // Reason_Is_BreakTime's result is turned into an integer and used as a
                    // whole-hour shift of the ordered start or end.
                    int iBreaktime = Convert.ToInt32(Reason_Is_BreakTime(n_Reason));
                    // In this mode the start shifts later by the break hours, and the end is
                    // rewritten only when Do_Not_Allow_Out_Soon exceeds timeovertimeapart. Slots
                    // already equal to dterro are left untouched.
                    if (isRegularInMinute)
                    {
                        if (n_dtWork[0].CompareTo(dterro) != 0)
                        {
                            n_dtWork[0] = GetRamdomTimeIn(arrdtTimeArrivedLeavingOrder[0].AddHours(iBreaktime), arrdtWork[0]);
                        }
                        if (Convert.ToInt32(dr_schedule["Do_Not_Allow_Out_Soon"]) > timeovertimeapart)
                        {
                            if (n_dtWork[3].CompareTo(dterro) != 0)
                            {
                                n_dtWork[3] = GetRamdomTimeOut(arrdtTimeArrivedLeavingOrder[3], arrdtWork[3]);
                            }
                        }
                    }
                    else
                    {
                        if (Convert.ToInt32(dr_schedule["Do_Not_Allow_In_Late"]) > timeapart)
                        {
                            if (n_dtWork[0].CompareTo(dterro) != 0)
                            {
                                n_dtWork[0] = GetRamdomTimeIn(arrdtTimeArrivedLeavingOrder[0], arrdtWork[0]);
                            }
                        }
                        if (n_dtWork[3].CompareTo(dterro) != 0)
                        {
                            // Outside that mode, the end is computed from the ordered end pulled
                            // back by the break hours.
                            n_dtWork[3] = GetRamdomTimeOut(arrdtTimeArrivedLeavingOrder[3].AddHours(-iBreaktime), arrdtWork[3]);
                        }
                        // If the rewritten start is not before the rewritten end, the start is
                        // cleared so the day cannot show a reversed or empty interval.
                        if (n_dtWork[0].CompareTo(n_dtWork[3]) >= 0)
                        {
                            n_dtWork[0] = dterro;
                        }
                    }
                }
                else
                {
                    dectimeovertimeTmp = 0;
                    if ((int) GARRERIAMain.Customer == (int) ShareBusiness.CustomerTypeWelveria.VB ||
                        (int) GARRERIAMain.Customer == (int) ShareBusiness.CustomerTypeWelveria.VB_OLD)
                    {
                        DataTable dtbHr_lockOT = DataSet.Tables["Hr_lockOT".ToUpper()];
                        DataColumn[] dtcolPk = new DataColumn[1];
                        dtcolPk[0] = DataSet.Tables["Hr_lockOT".ToUpper()].Columns["ID"];
                        // Rows.Find needs a primary key, so the ID column is set as the key before
                        // the lookup.
                        dtbHr_lockOT.PrimaryKey = dtcolPk;
                        var IndexOT = DataSet.Tables["Hr_lockOT".ToUpper()].Rows.Find(dr_Work_Times["ID"].ToString());
                        // The allowed overtime hours default to 10 when the employee has no lock
                        // row. Otherwise they come from the column for the day of the month of the
                        // ordered start; for example, day 7 reads "Day_7".
                        double iSoGioOT = IndexOT == null ? 10 :
                            Convert.ToDouble(IndexOT["Day_" + arrdtTimeArrivedLeavingOrder[0].Day.ToString()]);

                        // toDataFilness is the time from the actual arrival to the break's "to"
                        // time, and toDataFill is the time from the break's "from" time to the
                        // actual leaving. For example, with the break "to" at 12:00 and arrival at
                        // 07:00, toDataFilness is 5 hours.
                        TimeSpan toDataFilness = Convert.ToDateTime(dr_Meal["Time_Break_Time_to"])
                            .Subtract(arrdtTimeArrivedLeaving[0]);
                        TimeSpan toDataFill = arrdtTimeArrivedLeaving[3]
                            .Subtract(Convert.ToDateTime(dr_Meal["Time_Break_Time_from"]));
                        if ((toDataFilness.TotalMinutes >= Convert.ToDouble(dr_Meal["Time_BreakTimeMaxOvertime"]))
                            || (toDataFill.TotalMinutes >=
                                Convert.ToDouble(dr_Meal["Time_BreakTimeMaxOvertime"])))
                        {
                            // When the span before the break alone reaches the limit, arrival is
                            // moved later by the excess. With a limit of 4 and a span of 5 hours,
                            // arrival gains 1 hour and the span becomes exactly 4. An arrival
                            // whose hour is 0 is left as is.
                            if (toDataFilness.TotalHours >= iSoGioOT &&
                                arrdtTimeArrivedLeaving[0] <=
                                Convert.ToDateTime(dr_Meal["Time_Break_Time_from"])
                                    .AddMinutes(Convert.ToDouble(dr_Meal["Time_BreakTimeMaxOvertime"])))
                            {
                                if (arrdtTimeArrivedLeaving[0].Hour != 0)
                                {
                                    arrdtTimeArrivedLeaving[0] = arrdtTimeArrivedLeaving[0].AddHours(
                                        toDataFilness.TotalHours - iSoGioOT);
                                }
                            }
                            else if (toDataFill.TotalHours >= iSoGioOT &&
                                     arrdtTimeArrivedLeaving[3] >=
                                     Convert.ToDateTime(dr_Meal["Time_Break_Time_to"])
                                         .AddMinutes(Convert.ToDouble(dr_Meal["Time_BreakTimeMaxOvertime"])))
                            {
                                if (arrdtTimeArrivedLeaving[3].Hour != 0)
                                {
                                    // Same idea for the span after the break: with a limit of 4
                                    // and a span of 6 hours, leaving moves 2 hours earlier.
                                    arrdtTimeArrivedLeaving[3] = arrdtTimeArrivedLeaving[3].AddHours(
                                        iSoGioOT - toDataFill.TotalHours);
                                }
                            }
                            else if (toDataFill.TotalHours + toDataFilness.TotalHours >= iSoGioOT)
                            {
                                if (arrdtTimeArrivedLeaving[0].Hour != 0)
                                {
                                    arrdtTimeArrivedLeaving[0] = Convert.ToDateTime(dr_Meal["Time_Break_Time_to"])
                                        .AddMinutes(-RoundRandom.Next(90, 150));
                                }

                                arrdtTimeArrivedLeaving[3] = Convert.ToDateTime(dr_Meal["Time_Break_Time_from"])
                                                                 .AddHours(iSoGioOT)
                                                                 .AddMinutes(RoundRandom.Next(90, 150));
                            }
                        }

                        // For these customers the input array itself is returned, with any changes
                        // made in place, and the schedule checks below are skipped.
                        return arrdtTimeArrivedLeaving;
                    }

                    // Punches within tolerance of the ordered times are returned unchanged. With
                    // timeapart at 15 and an ordered start of 08:00, an arrival at 07:50 passes
                    // because it is not before 07:45.
                    if (arrdtTimeArrivedLeaving[0].CompareTo(arrdtTimeArrivedLeavingOrder[0].AddMinutes(-timeapart)) >= 0 &&
                        arrdtTimeArrivedLeaving[3].CompareTo(arrdtTimeArrivedLeavingOrder[3].AddMinutes(timeovertimeapart)) <= 0)
                    {
                        return arrdtTimeArrivedLeaving;
                    }

                    // Because && binds tighter than ||, the start is rewritten either when
                    // Do_Not_Allow_In_Late exceeds timeapart, or on a DayOfWork schedule whose
                    // work start is earlier than the ordered start minus timeapart.
                    if (Convert.ToInt32(dr_schedule["Do_Not_Allow_In_Late"]) > timeapart ||
                        dr_schedule["Timework_Use"].ToString() == ShareBusiness.HR.Hr_Workday_Type.DayOfWork &&
                        arrdtWork[0].CompareTo(arrdtTimeArrivedLeavingOrder[0].AddMinutes(-timeapart)) < 0)
                    {
                        n_dtWork[0] = GetRamdomTimeIn(arrdtTimeArrivedLeavingOrder[0], arrdtWork[0]);
                    }

                    if (Convert.ToInt32(dr_schedule["Do_Not_Allow_Out_Soon"]) > timeovertimeapart ||
                        dr_schedule["Timework_Use"].ToString() == ShareBusiness.HR.Hr_Workday_Type.DayOfWork &&
                        arrdtWork[3].CompareTo(arrdtTimeArrivedLeavingOrder[3].AddMinutes(timeovertimeapart)) > 0)
                    {
                        string RemarkTmp = dr_Work_Times["Remark"].ToString();
                        // The planned overtime hours come from Hr_Plan_Overtime_Temp, matched on
                        // the work row's ID and Remark. A failed or non-positive lookup leaves the
                        // end slot as copied.
                        if (Hr_Plan_Overtime_Temp.GetTime_Overtime_Tmp(
                                DataSet.Tables["Hr_Plan_Overtime_Temp"], c_Id, RemarkTmp,
                                dterro,
                                out dectimeovertimeTmp))
                        {
                            if (dectimeovertimeTmp > decimal.Zero)
                            {
                                // Leaving is clamped only past the ordered end plus planned
                                // overtime plus tolerance. With an ordered end of 17:00, 2 planned
                                // hours and a 15-minute tolerance, a 19:30 leaving exceeds 19:15,
                                // so the end is recomputed from 19:00.
                                if (arrdtTimeArrivedLeaving[3].CompareTo(arrdtTimeArrivedLeavingOrder[3]
                                        .AddHours(Convert.ToDouble(dectimeovertimeTmp))
                                        .AddMinutes(timeovertimeapart)) > 0)
                                {
                                    n_dtWork[3] = GetRamdomTimeOut(
                                        arrdtTimeArrivedLeavingOrder[3].AddHours(
                                            Convert.ToDouble(dectimeovertimeTmp)),
                                        arrdtWork[3]);
                                }
                            }
                        }
                    }
                }

                return n_dtWork;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the overlap of the punch interval with [WorkStart, WorkEnd], rounded by
        /// RoundTimeSpan using minapart, or zero when they do not overlap.
        /// </summary>
        private decimal CalculatorTimeOverTimePlanDynamic(DateTime datIn, DateTime datOut, DateTime WorkStart, DateTime WorkEnd)
        {
            decimal ResultOT = decimal.Zero;

            // Leaving inside the window counts from the later of datIn and WorkStart up to datOut.
            if (datOut.CompareTo(WorkStart) > 0 && datOut.CompareTo(WorkEnd) <= 0)
            {
                if (datIn.CompareTo(WorkStart) >= 0)
                {
                    ResultOT = RoundTimeSpan(datOut.Subtract(datIn), minapart);
                }
                else
                {
                    ResultOT = RoundTimeSpan(datOut.Subtract(WorkStart), minapart);
                }
                return ResultOT;
            }

            // Leaving after the window counts up to WorkEnd. For a 17:00–20:00 window, punches
            // 16:30–21:00 give 3 hours before rounding, and an arrival at or after WorkEnd gives
            // zero.
            if (datOut.CompareTo(WorkEnd) > 0)
            {
                if (datIn.CompareTo(WorkStart) <= 0)
                {
                    ResultOT = RoundTimeSpan(WorkEnd.Subtract(WorkStart), minapart);
                }
                else if (datIn.CompareTo(WorkEnd) < 0)
                {
                    ResultOT = RoundTimeSpan(WorkEnd.Subtract(datIn), minapart);
                }
                else
                {
                    ResultOT = decimal.Zero;
                }
            }
            else
            {
                // A leaving time at or before WorkStart means no overlap.
                ResultOT = decimal.Zero;
            }

            return ResultOT;
        }
        #endregion
    }
}
