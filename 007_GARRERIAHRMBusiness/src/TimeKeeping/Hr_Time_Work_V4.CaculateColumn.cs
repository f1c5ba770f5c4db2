/*
 * Adds up one employee-day row's time columns from its schedule rows and the matching shift rows
 * of the dataset. It first writes the list of that row's summary columns into IDRow_Summary. It
 * then takes each He_Sys_Shift row whose Code equals the row's Hr_Shift_Code. A shift row with a
 * Num_ column that the row also has adds its stored Value directly. Any other shift row is
 * overlapped with each schedule window, and the overlap minutes, cut to whole units, are added to
 * that window's summary column.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {
        /// <summary>
        /// rList holds the schedule rows; only those whose Hr_Division_Code equals dr's are used.
        /// Total_Minutes_HalfDay is the unit length, and Total_Minutes_Per_Day is the unit-count
        /// threshold for schedules with no PLAN_DURATION.
        /// </summary>
        private static void CaculateColumn(DataSet dsParam, DataRow dr, DataRow[] rList, int Total_Minutes_Per_Day, decimal Total_Minutes_HalfDay)
        {
            // These are reset or reassigned for each schedule row before use, so no value carries
            // from one row to the next.
            decimal Duration = decimal.Zero;
            TimeSpan t1 = TimeSpan.Zero;
            decimal Plan_Duration = decimal.Zero, Actual_Duration = decimal.Zero;
            // With no schedule rows, dr is left as it was: no summary list, no shift totals and no
            // EndEdit.
            if (rList == null || rList.Length < 1)
            {
                return;
            }
            string cols = string.Empty;
            string emplCode = dr["EmplCode"].ToString();
            foreach (DataRow dr1 in rList)
            {
                // Reset for every row so that an employee code found by a TimeWorkDay lookup for
                // one row is not reused for the next.
                emplCode = dr["EmplCode"].ToString();

                if (dr1["Hr_Division_Code"].ToString() == dr["Hr_Division_Code"].ToString())
                {

                    bool IsHasScheme = Convert.ToBoolean(dr1["IsHasScheme"]);
                    bool IsOffScheme = Convert.ToBoolean(dr1["IsOffScheme"]);
                    if (IsHasScheme && !IsOffScheme)
                    {
                        DataRowCollection dataRowCollection = dsParam.Tables["TimeWorkDay"].Rows;
                        object[] objArray = new object[] { dr["Hr_Shift_Code"] };
                        // DataRowCollection.Find needs a primary key on TimeWorkDay. The key is
                        // dr's shift code, not dr1's.
                        DataRow drFound = dataRowCollection.Find(objArray);
                        if (drFound != null)
                        {
                            emplCode = drFound["EmplCode"].ToString();
                        }
                    }

                    // The source column name is "Column_Name_Summary1" plus the upper-cased
                    // employee code, so dr1's table must have that column or the indexer throws.
                    string colSummary = dr1["Column_Name_Summary1" + emplCode.ToUpper()].ToString().ToUpper();
                    // The value is upper-cased first, so an ATTENDANCE_ prefix in any case becomes
                    // NUM_ and can match a column of dr.
                    colSummary = colSummary.Replace("ATTENDANCE_", "NUM_");
                    if (colSummary != string.Empty)
                    {
                        if (dr.Table.Columns.Contains(colSummary))
                        {
                            // A column is listed only once; the check searches the comma-joined
                            // text built so far.
                            if(cols.IndexOf(colSummary) < 0 )
                            {
                                if (colSummary != "TRUE")
                                {
                                    cols += colSummary + ",";
                                }
                            }
                        }
                    }
                }
            }
            if (cols!=string.Empty)
            {
                // The list ends with a comma, for example "NUM_A,NUM_B,", and is written only when
                // at least one column qualified.
                dr["IDRow_Summary"] = cols;
            }

            if (dsParam.Tables["He_Sys_Shift"].Rows.Count == 0)
            {
                return;
            }
            // Single quotes in the shift code are doubled, so the code stays one string literal in
            // the DataTable filter.
            DataRow[] drShift = dsParam.Tables["He_Sys_Shift"].Select("Code = '" + dr["Hr_Shift_Code"].ToString().Replace("'", "''") + "'");
            if (drShift == null || drShift.Length < 1)
            {
                return;
            }
            for (int i = 0; i < drShift.Length; i++)
            {
                string col_Shift = drShift[i]["Column_Name"].ToString();
                // The prefix test is case-sensitive, so "NUM_" does not match. A Num_ name that dr
                // lacks goes on to the overlap path below.
                if (col_Shift.StartsWith("Num_"))
                {
                    if (dr.Table.Columns.Contains(col_Shift))
                    {
                        int decimalPlacesCol = GetDecimalPlaces(col_Shift, true, dsParam.Tables["DecimalsTimeWork"]);
                        // Value is divided by 60 before rounding. For example, a Value of 90 adds
                        // 1.5 at one decimal place.
                        decimal shiftValue = Functions.Round(Convert.ToDecimal(drShift[i]["Value"]) / 60, decimalPlacesCol);

                        dr[col_Shift] = Convert.ToDecimal(dr[col_Shift]) + shiftValue;
                        dr["Num_Shift"] = Convert.ToInt32(dr["Num_Shift"]) + Convert.ToInt32(drShift[i]["Num_Shift"]);
                        dr["Count_Shift"] = Convert.ToInt32(dr["Count_Shift"]) + Convert.ToInt32(drShift[i]["Count_Shift"]);
                        dr["Num_Actual"] = Convert.ToInt32(dr["Num_Actual"]) + Convert.ToInt32(drShift[i]["Num_Actual"]);
                        continue;
                    }
                }
                // The shift's own time span, compared below against each schedule window.
                DateTime time = Convert.ToDateTime(drShift[i]["TimeFrom"]);
                DateTime time2 = Convert.ToDateTime(drShift[i]["TimeTo"]);
                dr["Num_Shift"] = Convert.ToInt32(dr["Num_Shift"]) + Convert.ToInt32(drShift[i]["Num_Shift"]);
                dr["Count_Shift"] = Convert.ToInt32(dr["Count_Shift"]) + Convert.ToInt32(drShift[i]["Count_Shift"]);
                dr["Num_Actual"] = Convert.ToInt32(dr["Num_Actual"]) + Convert.ToInt32(drShift[i]["Num_Actual"]);

                // Each schedule row of the same division is measured against this shift on its
                // own. Its result goes into that row's own summary column.
                foreach (DataRow drWorkSchedule in rList)
                {
                    emplCode = dr["EmplCode"].ToString();
                    if (drWorkSchedule["Hr_Division_Code"].ToString() != dr["Hr_Division_Code"].ToString())
                    {
                        continue;
                    }
                    DateTime date = Convert.ToDateTime(drWorkSchedule["DATE_WORK"]);
                    DateTime date2 = Convert.ToDateTime(drWorkSchedule["DATE_OUT"]);
                    bool isHasScheme = Convert.ToBoolean(drWorkSchedule["IsHasScheme"]);
                    bool isShiftFinish = Convert.ToBoolean(drWorkSchedule["IS_SHIFT_FINISH"]);
                    short shiftTimeWork = Convert.ToInt16(drWorkSchedule["SHIFT_TIMEWORK"]);
                    decimal planDuration = Convert.ToDecimal(drWorkSchedule["PLAN_DURATION"]);
                    int planTimeWork = Convert.ToInt32(drWorkSchedule["PLAN_TIMEWORK"]);
                    int planTimeWorkHalfDay = Convert.ToInt32(drWorkSchedule["PLAN_TIMEWORK_HALFDAY"]);
                    Duration = decimal.Zero;
                    t1 = TimeSpan.Zero;
                    if (isHasScheme)
                    {
                        // When the schedule has a scheme, its window starts one day later.
                        date = date.AddDays(1);
                        if (!Convert.ToBoolean(drWorkSchedule["IsOffScheme"]))
                        {
                            DataRowCollection dataRowCollection = dsParam.Tables["TimeWorkDay"].Rows;
                            object[] objArray = new object[] { dr["Hr_Shift_Code"] };
                            DataRow drFound = dataRowCollection.Find(objArray);
                            if (drFound != null)
                            {
                                emplCode = drFound["EmplCode"].ToString();
                            }
                        }
                    }
                    if (isShiftFinish)
                    {
                        // A finished shift ends its window one day earlier.
                        date2 = date2.AddDays(-1);
                    }
                    string str = drWorkSchedule["Column_Name_Summary1" + emplCode.ToUpper()].ToString().ToUpper();
                    str = str.Replace("ATTENDANCE_", "NUM_");

                    // The same filters as the IDRow_Summary loop apply here, so only a column that
                    // is listed there can receive minutes.
                    if (str == string.Empty || !dr.Table.Columns.Contains(str) || str == "TRUE")
                    {
                        continue;
                    }

                    int decimalPlaceCol = GetDecimalPlaces(str, true, dsParam.Tables["DecimalsTimeWork"]);
                    // These four branches take the overlap between the shift's TimeFrom/TimeTo
                    // pair and the schedule window from date to date2. If none matches, t1 stays
                    // zero from line 115, and the row adds nothing.
                    if (time.CompareTo(date) <= 0 && time2.CompareTo(date2) >= 0)
                    {
                        t1 = date2 - date;
                    }
                    else if (time.CompareTo(date) <= 0 && time2.CompareTo(date) > 0 && time2.CompareTo(date2) <= 0)
                    {
                        t1 = time2 - date;
                    }
                    else if (time.CompareTo(date) >= 0 && time.CompareTo(date2) < 0 && time2.CompareTo(date2) >= 0)
                    {
                        t1 = date2 - time;
                    }
                    else if (time.CompareTo(date) > 0 && time2.CompareTo(date2) < 0)
                    {
                        t1 = time2 - time;
                    }

                    // Duration is built from the overlap's Hours and Minutes parts. For example, 8
                    // h 30 min gives 510, while a zero or negative overlap adds nothing.
                    if (t1.Hours > 0 || t1.Minutes > 0)
                    {
                        Duration = t1.Hours * 60 + t1.Minutes;
                        // A zero PLAN_DURATION falls back to the caller's half-day unit; otherwise
                        // the schedule's own PLAN_DURATION is the unit.
                        if (planDuration == decimal.Zero)
                        {
                            Plan_Duration = decimal.Zero;
                            if (Duration > decimal.Zero)
                            {
                                // An overlap shorter than PLAN_TIMEWORK adds 0.
                                if (Duration >= planTimeWork)
                                {
                                    if (Total_Minutes_HalfDay == decimal.Zero)
                                    {
                                        // This guards the division. The change lasts for the rest
                                        // of this call, but not in the caller.
                                        Total_Minutes_HalfDay = decimal.One;
                                    }
                                    // Units are counted with the floor of Duration / unit, and one
                                    // more unit is added when the count reaches the threshold.
                                    // With 510 minutes and a unit of 240, the count is 2.125,
                                    // which floors to 2. A threshold of 2 gives (2+1)*240/60 = 12,
                                    // and a threshold of 480 gives 2*240/60 = 8.
                                    if (Duration / Total_Minutes_HalfDay >= Total_Minutes_Per_Day)
                                    {
                                        Plan_Duration = Functions.Round((Math.Floor(Duration / Total_Minutes_HalfDay) + decimal.One) * Total_Minutes_HalfDay / 60, decimalPlaceCol);
                                    }
                                    else
                                    {
                                        Plan_Duration = Functions.Round(Math.Floor(Duration / Total_Minutes_HalfDay) * Total_Minutes_HalfDay / 60, decimalPlaceCol);
                                    }
                                }
                                else
                                {
                                    Plan_Duration = decimal.Zero;
                                }
                                dr[str] = Convert.ToDecimal(dr[str]) + Plan_Duration;
                            }
                        }
                        else
                        {
                            Actual_Duration = decimal.Zero;
                            if (Duration > decimal.Zero)
                            {
                                if (Duration >= planTimeWork)
                                {
                                    // This uses the same rule with PLAN_DURATION as the unit and
                                    // PLAN_TIMEWORK_HALFDAY as the threshold. It cannot divide by
                                    // zero, because this branch needs PLAN_DURATION to be
                                    // non-zero. With 510 minutes and a unit of 60, the count is
                                    // 8.5. A threshold of 10 gives 8, and a threshold of 8 gives
                                    // 9.
                                    if (Duration / planDuration >= planTimeWorkHalfDay)
                                    {
                                        Actual_Duration = Functions.Round((Math.Floor(Duration / planDuration) + decimal.One) * planDuration / 60, decimalPlaceCol);
                                    }
                                    else
                                    {
                                        Actual_Duration = Functions.Round(Math.Floor(Duration / planDuration) * planDuration / 60, decimalPlaceCol);
                                    }
                                }
                                else
                                {
                                    Actual_Duration = decimal.Zero;
                                }
                                // Results add to the column's current value, so several windows or
                                // shifts can feed the same column.
                                dr[str] = Convert.ToDecimal(dr[str]) + Actual_Duration;
                            }
                        }
                    }
                }
            }
            // Reached only when matching shift rows exist; the earlier returns leave dr without
            // this EndEdit.
            dr.EndEdit();

        }
    }
}
