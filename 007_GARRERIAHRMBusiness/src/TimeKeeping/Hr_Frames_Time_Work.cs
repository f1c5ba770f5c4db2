/*
 * Maps the hr_frames_time_work table of time frames (start and end times, a next-day flag and rate
 * columns) onto the ObjectBase data model, and computes worked hours from those frames. The
 * constructors register the field list and, depending on the overload, fill the shared DataSet.
 * LoadData pulls every row, and LoadOtherDm adds the hr_overtime and sa_time_range lookup tables
 * to the same DataSet. The static methods work without any instance. They fetch the frames tied to
 * a shift, place each frame on the date of a given time window, and sum the overlap between frame
 * and window. The sum is either weighted by a per-workday-type rate column or limited to frames
 * with one exact rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.Base.Security;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Frames_Time_Work : ObjectBase
    {
        /// <summary>
        /// With isempty false, rows and lookup tables are loaded before the fields are registered;
        /// with true, only the field list is built and no query runs.
        /// </summary>
        public Hr_Frames_Time_Work(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "hr_frames_time_work")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Registers the field list only and runs no query.
        /// </summary>
        public Hr_Frames_Time_Work(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "hr_frames_time_work")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Registers the fields first, then loads every row plus the lookup tables.
        /// </summary>
        public Hr_Frames_Time_Work(GARRERIAMain ftsmain)
            : base(ftsmain, "hr_frames_time_work")
        {
            this.LoadFields();
            this.LoadData();
        }

        public override void LoadFields()
        {
            // The collection is recreated on each call, so calling LoadFields again replaces the
            // list rather than extending it.
            this.FieldCollection = new List<FieldInfo>();
            // frames_time_work_id is the only column registered with true as the last argument.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "frames_time_work_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "frames_time_work_name", DbType.String, false));
            // Stored as DateTime, but the static methods below use only the hour and minute of
            // time_start and time_end.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_start", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_end", DbType.DateTime, false));
            // Stored as Int32; the static methods read it through Convert.ToBoolean, so any
            // nonzero value counts as set.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cn_next_day", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "overtime_rate", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ordinary_salary_rate", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ordinary_food_rate", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "vongoai_rate", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "overtime_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_range_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "workday_type", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "working_minute", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "overtime_min", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "night_min", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "d_bef", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "d_before_rate", DbType.Decimal, false));
        }

        public override void SetRole()
        {
            // The active security model decides which of the two function fields is assigned; the
            // other one is left as it was.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_FRAMES_TIME_WORK;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_FRAMES_TIME_WORK;
            }
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet does not already hold it, so
            // repeated LoadData calls reuse the first copy; RefreshDm is the path that reloads
            // them.
            if (this.DataSet.Tables.IndexOf("hr_overtime") < 0)
            {
                DataTable dt_add_1 = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_overtime", "td_hr_overtime");
                DataTable dtb = this.DataSet.Tables["hr_overtime"];
                // A primary key on overtime_id lets hr_overtime rows be located by key, for
                // example with Rows.Find, which throws MissingPrimaryKeyException on a table
                // without one.
                DataColumn[] keys = new DataColumn[1];
                keys[0] = this.DataSet.Tables["hr_overtime"].Columns["overtime_id"];
                dtb.PrimaryKey = keys;
            }
            if (this.DataSet.Tables.IndexOf("sa_time_range") < 0)
            {
                DataTable dt_add_2 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sa_time_range", "td_defind", "td_hr_overtime");
            }
        }

        public override void RefreshDm()
        {
            // Reloads both lookup tables without checking whether they exist, then sets the
            // hr_overtime key again so keyed lookups keep working after the reload.
            DataTable dt_add_1 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sa_time_range", "td_defind", "td_hr_overtime");
            DataTable dt_add_2 = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_overtime", "td_hr_overtime");
            DataTable dtb = this.DataSet.Tables["hr_overtime"];
            DataColumn[] keys = new DataColumn[1];
            keys[0] = this.DataSet.Tables["hr_overtime"].Columns["overtime_id"];
            dtb.PrimaryKey = keys;
        }

        public override void LoadData()
        {
            string sql = "SELECT * FROM hr_frames_time_work";
            System.Data.Common.DbCommand mDbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // On a reload the rows from the previous load are cleared first; when no table has
            // been loaded yet, DataTable is null and the clear is skipped.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(mDbCommand, this.DataSet, this.TableName);
            // DataTable is pointed at the filled table only after loading; LoadOtherDm then adds
            // the lookup tables to the same DataSet.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override DataRow AddNew()
        {
            // Each new row gets 0 in the three minute counters before it is returned.
            DataRow newRow = base.AddNew();
            newRow["working_minute"] = 0;
            newRow["overtime_min"] = 0;
            newRow["night_min"] = 0;
            return newRow;
        }

        public decimal Get_Time_With_Frame_Time_Work(GARRERIAMain ftsmain, string employee_id, DateTime day_start, DateTime day_end, decimal rate)
        {
            string sql = string.Empty;

            // Finds the distinct shifts assigned to the employee whose assignment starts and ends
            // exactly on day_start and day_end, together with the shift's own day range and its
            // timework day.
            sql = string.Concat(
                @"SELECT   DISTINCT(sa_shift.shift_id), sa_shift.day_start, sa_shift.day_end, sa_shift_timework.day
                  FROM     hr_employee_shift INNER JOIN
                           sa_shift_timework ON hr_employee_shift.shift_id = sa_shift_timework.shift_id INNER JOIN
                           sa_shift ON sa_shift_timework.shift_id = sa_shift.shift_id INNER JOIN
                           sa_shift_workday ON sa_shift.shift_id = sa_shift_workday.shift_id
                  WHERE    (hr_employee_shift.employee_id = @employee_id) AND (hr_employee_shift.day_start = @day_start)
                           AND (hr_employee_shift.day_end = @day_end)"
            );

            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(dbCommand, "day_start", DbType.DateTime, day_start);
            ftsmain.DbMain.AddInParameter(dbCommand, "day_end", DbType.DateTime, day_end);
            // The results go into the sa_shift table of this instance's DataSet, alongside the
            // main and lookup tables.
            ftsmain.DbMain.LoadDataSet(dbCommand, this.DataSet, "sa_shift");

            sql = string.Concat(
                @"SELECT   hr_frames_time_work.*, sa_shift_workday.shift_workday_id, sa_shift_timework.shift_timework_id
                  FROM     hr_frames_time_work INNER JOIN
                           sa_shift_timework ON hr_frames_time_work.frames_time_work_id = sa_shift_timework.frames_time_work_id INNER JOIN
                           sa_shift_workday ON sa_shift_timework.shift_id = sa_shift_workday.shift_id
                  WHERE    (sa_shift_timework.shift_id = @shift_id) AND (sa_shift_workday.shift_id = @shift_id)
                           AND (hr_frames_time_work.time_range_id IN (@workday_type))"
            );
            
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(dbCommand, "day_start", DbType.DateTime, day_start);
            ftsmain.DbMain.AddInParameter(dbCommand, "day_end", DbType.DateTime, day_end);
            ftsmain.DbMain.LoadDataSet(dbCommand, this.DataSet, "sa_shift");

            return 0;

        }

        #region static function

        /// <summary>
        /// Sums the hours in which each frame of the shift overlaps the window from time_start to
        /// time_end. Each frame's hours are multiplied by that frame's value in the rate column
        /// chosen by workday_type. Frames are placed on time_start's date, so the window is
        /// expected to begin on the day the frames refer to.
        /// </summary>
        public static decimal Get_TimeWork_With_Frame(GARRERIAMain ftsmain, string shift_id, DateTime time_start, DateTime time_end, string workday_type)
        {
            decimal time_work = 0;
            time_work.setDefaultValue();

            // Only a window that starts strictly before it ends is evaluated; equal or reversed
            // times skip the query and return time_work unchanged.
            if (time_start.CompareTo(time_end) < 0)
            {
                // Name of the multiplier column: workday_type in upper case plus the _kt suffix. A
                // null workday_type throws here, and a name that is not a column of the result
                // makes dr[rate] throw ArgumentException.
                var rate = StringUtils.Format("{0}_kt", workday_type.ToUpper());

                string sql = string.Empty;

                // Both shift_id conditions take the same parameter, and IN with a single parameter
                // compares workday_type against that one whole string.
                sql = string.Concat(
                    @"SELECT   hr_frames_time_work.*, sa_shift_workday.shift_workday_id, sa_shift_timework.shift_timework_id
                      FROM     hr_frames_time_work INNER JOIN
                               sa_shift_timework ON hr_frames_time_work.frames_time_work_id = sa_shift_timework.frames_time_work_id INNER JOIN
                               sa_shift_workday ON sa_shift_timework.shift_id = sa_shift_workday.shift_id
                      WHERE    (sa_shift_timework.shift_id = @shift_id) AND (sa_shift_workday.shift_id = @shift_id)
                               AND (hr_frames_time_work.workday_type IN (@workday_type))"
                );

                System.Data.Common.DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand, "shift_id", DbType.String, shift_id);
                ftsmain.DbMain.AddInParameter(dbCommand, "workday_type", DbType.String, workday_type);

                foreach (DataRow dr in ftsmain.DbMain.LoadDataTable(dbCommand, "hr_frames_time_work").Rows)
                {
                    // The stored dates and seconds are dropped when these values are rebuilt on
                    // time_start's date just below.
                    var s = Convert.ToDateTime(dr["time_start"]);
                    var e = Convert.ToDateTime(dr["time_end"]);

                    var work_minute = Convert.ToDecimal(dr[rate]);
                    // Both flags come from the cn_next_day column, so they are always equal.
                    // Convert.ToBoolean treats a nonzero integer as true and throws on DBNull.
                    var cn_next_day = Convert.ToBoolean(dr["cn_next_day"]);
                    var time_range = Convert.ToBoolean(dr["cn_next_day"]);

                    // Example: for a window starting on day D and a frame stored as 22:00–06:00, s
                    // becomes D 22:00 and e becomes D 06:00 before the next-day adjustment.
                    s = new DateTime(time_start.Year, time_start.Month, time_start.Day, s.Hour, s.Minute, 0);
                    e = new DateTime(time_start.Year, time_start.Month, time_start.Day, e.Hour, e.Minute, 0);

                    decimal minute = 0;
                    minute.setDefaultValue();

                    // When cn_next_day is set, the end moves to the following day, and the start
                    // moves too unless the frame crosses midnight.
                    if (cn_next_day && s < e)
                    {
                        s = s.AddDays(1);
                    }

                    // With the flag set, a frame of 08:00–17:00 (s < e) moves wholly to D+1, while
                    // 22:00–06:00 keeps s at D 22:00 and only e moves to D+1 06:00.
                    if (time_range)
                    {
                        e = e.AddDays(1);
                    }

                    /// TH1: time_start <= s < e <= time_end
                    if (time_start.CompareTo(s) <= 0 && time_end.CompareTo(e) >= 0)
                    {
                        // Example: frame 08:00–12:00, window 07:00–18:00 and a rate column of 1.5
                        // give 240 minutes, 4 hours, and 6 added. Only the Hours and Minutes parts
                        // of the span are read, so whole days in a span are not counted.
                        var hours = e - s;
                        minute = (hours.Hours * 60 + hours.Minutes);

                        time_work += ((minute / 60) * work_minute);

                        // The cases meet at their boundaries (a frame equal to the window
                        // satisfies TH1, TH2 and TH3), so continue keeps each row counted once, by
                        // the first case that matches.
                        continue;
                    }
                    /// TH2: time_start <= s < time_end <= e
                    if (time_start.CompareTo(s) <= 0 && time_end.CompareTo(s) > 0 && time_end.CompareTo(e) <= 0)
                    {
                        // Example: frame 13:00–17:00 and window 08:00–15:30 give 150 minutes,
                        // which is 2.5 hours times the rate.
                        var hours = time_end - s;
                        minute = (hours.Hours * 60 + hours.Minutes);

                        time_work += ((minute / 60) * work_minute);

                        continue;
                    }
                    /// TH3: s <= time_start < e <= time_end
                    if (time_start.CompareTo(s) >= 0 &&
                        time_start.CompareTo(e) < 0 &&
                        time_end.CompareTo(e) >= 0)
                    {
                        // Example: frame 08:00–12:00 and window 10:00–18:00 give 120 minutes,
                        // which is 2 hours times the rate.
                        var hours = e - time_start;
                        minute = (hours.Hours * 60 + hours.Minutes);

                        time_work += ((minute / 60) * work_minute);

                        continue;
                    }
                    /// TH4: s < time_start < time_end < e
                    if (time_start.CompareTo(s) > 0 &&
                        time_end.CompareTo(e) < 0)
                    {
                        // The whole window lies inside the frame. A frame entirely before or after
                        // the window fails all four tests and adds nothing.
                        var hours = time_end - time_start;
                        minute = (hours.Hours * 60 + hours.Minutes);

                        time_work += ((minute / 60) * work_minute);
                    }
                }
            }

            return time_work;
        }

        /// <summary>
        /// Uses the same frame lookup, next-day adjustment and overlap cases as
        /// Get_TimeWork_With_Frame. Only frames whose rate-column value equals rate contribute, and
        /// they add plain hours rather than rate-weighted hours. Example: with rate 1.5, a frame at
        /// 1.5 that overlaps the window for 90 minutes adds 1.5, while a frame at 2.0 adds nothing.
        /// </summary>
        public static decimal Get_TimeWork_With_Rate(GARRERIAMain ftsmain, string shift_id, DateTime time_start, DateTime time_end, string workday_type, decimal rate)
        {
            decimal time_work = 0;
            time_work.setDefaultValue();

            if (time_start.CompareTo(time_end) < 0)
            {
                // The same upper-cased workday_type plus _kt column name; here it selects the
                // value that is compared with rate.
                var type = StringUtils.Format("{0}_kt", workday_type.ToUpper());

                string sql = string.Empty;

                sql = string.Concat(
                    @"SELECT   hr_frames_time_work.*, sa_shift_workday.shift_workday_id, sa_shift_timework.shift_timework_id
                      FROM     hr_frames_time_work INNER JOIN
                               sa_shift_timework ON hr_frames_time_work.frames_time_work_id = sa_shift_timework.frames_time_work_id INNER JOIN
                               sa_shift_workday ON sa_shift_timework.shift_id = sa_shift_workday.shift_id
                      WHERE    (sa_shift_timework.shift_id = @shift_id) AND (sa_shift_workday.shift_id = @shift_id)
                               AND (hr_frames_time_work.workday_type IN (@workday_type))"
                );

                System.Data.Common.DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand, "shift_id", DbType.String, shift_id);
                ftsmain.DbMain.AddInParameter(dbCommand, "workday_type", DbType.String, workday_type);

                foreach (DataRow dr in ftsmain.DbMain.LoadDataTable(dbCommand, "hr_frames_time_work").Rows)
                {
                    var s = Convert.ToDateTime(dr["time_start"]);
                    var e = Convert.ToDateTime(dr["time_end"]);

                    var work_minute = Convert.ToDecimal(dr[type]);
                    var cn_next_day = Convert.ToBoolean(dr["cn_next_day"]);
                    var time_range = Convert.ToBoolean(dr["cn_next_day"]);

                    s = new DateTime(time_start.Year, time_start.Month, time_start.Day, s.Hour, s.Minute, 0);
                    e = new DateTime(time_start.Year, time_start.Month, time_start.Day, e.Hour, e.Minute, 0);

                    decimal minute = 0;
                    minute.setDefaultValue();

                    if (cn_next_day && s < e)
                    {
                        s = s.AddDays(1);
                    }

                    if (time_range)
                    {
                        e = e.AddDays(1);
                    }

                    // Exact decimal equality: 1.50 matches 1.5, but a frame whose value differs in
                    // any decimal place is skipped entirely.
                    if (work_minute * 1 == rate)
                    {
                        /// TH1: time_start <= s < e <= time_end
                        if (time_start.CompareTo(s) <= 0 && time_end.CompareTo(e) >= 0)
                        {
                            var hours = e - s;
                            minute = (hours.Hours * 60 + hours.Minutes);

                            // Adds hours with no rate factor; for example, 45 minutes adds 0.75.
                            time_work += (minute / 60);

                            continue;
                        }
                        /// TH2: time_start <= s < time_end <= e
                        if (time_start.CompareTo(s) <= 0 && time_end.CompareTo(s) > 0 && time_end.CompareTo(e) <= 0)
                        {
                            var hours = time_end - s;
                            minute = (hours.Hours * 60 + hours.Minutes);

                            time_work += (minute / 60);

                            continue;
                        }
                        /// TH3: s <= time_start < e <= time_end
                        if (time_start.CompareTo(s) >= 0 &&
                            time_start.CompareTo(e) < 0 &&
                            time_end.CompareTo(e) >= 0)
                        {
                            var hours = e - time_start;
                            minute = (hours.Hours * 60 + hours.Minutes);

                            time_work += (minute / 60);

                            continue;
                        }
                        /// TH4: s < time_start < time_end < e
                        if (time_start.CompareTo(s) > 0 &&
                            time_end.CompareTo(e) < 0)
                        {
                            var hours = time_end - time_start;
                            minute = (hours.Hours * 60 + hours.Minutes);

                            time_work += (minute / 60);
                        }
                    }
                }
            }

            // Stays at its default when the window is empty or no frame both matches the rate and
            // overlaps the window.
            return time_work;
        }

        #endregion
    }
}
