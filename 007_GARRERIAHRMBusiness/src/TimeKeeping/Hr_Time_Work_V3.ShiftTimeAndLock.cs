/*
 * Looks up an employee's shift code, shift start and end times and the day's leave entry from the
 * class's DataSet tables, and reads or writes the time-work lock flag. An Employee_List row links
 * a device_id to a pipe-separated shift_id string. Each piece of that string is matched against
 * Shift_List rows whose ID is empty to find a shift code or its hours. The three-argument
 * GetTimeFromDatabase instead matches Shift_List rows whose ID equals the device_id. Lock state is
 * kept in the is_lock field, and leave lookups read Leave_List.
 */
using System;
using System.Linq;
using GARRERIA.Base.Classes;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : ObjectBase
    {
        #region Private Methods
        /// <summary>
        /// Get shift_work by device_id using dataset from fucntion CalculateHour
        /// </summary>
        /// <param name="device_id"></param>
        /// <returns></returns>
        private string get_shift_work(string device_id)
        {
            try
            {
                string shift = string.Empty;
                // Only the first non-deleted employee row with this device_id is used, and its
                // shift_id string drives the search below.
                foreach (DataRow row in DataSet.Tables[Employee_List].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        if (row["device_id"].ToString() == device_id)
                        {
                            shift = row["shift_id"].ToString();
                            break;
                        }
                    }
                }
                if (shift.Length > 0)
                {
                    string[] shiGarreria = shift.Split('|');
                    // The loop stops before the last split piece, so "S1|S2|" checks S1 and then
                    // S2 and skips the empty tail after the final pipe.
                    for (int j = 0; j < shiGarreria.Length - 1; j++)
                    {
                        foreach (DataRow row in DataSet.Tables[Shift_List].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted)
                            {
                                // Only Shift_List rows with an empty ID are considered here, and
                                // each is matched on its device_id column against the current
                                // piece.
                                if (row["ID"].ToString() == string.Empty)
                                {
                                    if (shiGarreria[j] == row["device_id"].ToString())
                                    {
                                        // The result is the MA_CA of the first match, taken in
                                        // piece order and then in table order.
                                        return row["MA_CA"].ToString();
                                    }
                                }
                            }
                        }
                    }
                    // An empty string comes back both when no shift row matches and when the
                    // employee has no row or an empty shift_id.
                    return string.Empty;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get Time In, Time Out from database using DataSet funcion CalculateHour
        /// </summary>
        /// <param name="device_id"></param>
        /// <param name="shift_id"></param>
        /// <param name="timeIn"></param>
        /// <param name="timeOut"></param>
        /// <param name="ot_time"></param>
        /// <returns></returns>
        private bool GetTimeFromDatabase(string device_id, string shift_id,ref int timeIn, ref int timeOut, ref decimal ot_time)
        {
            timeIn = 0;
            timeOut = 0;
            ot_time = 0;
            // Rows are matched directly on ID equal to device_id and MA_CA equal to shift_id. The
            // first non-deleted match decides the result.
            foreach (DataRow row in DataSet.Tables[Shift_List].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (device_id == row["ID"].ToString() && shift_id == row["MA_CA"].ToString())
                    {
                        timeIn = Convert.ToInt32(row["start_hour"]);
                        timeOut = Convert.ToInt32(row["end_hour"]);
                        // Integer division happens before the conversion, so any remainder is
                        // dropped: start 480 and end 1020 give 540 / 60 = 9.
                        ot_time = Utils.ObjToInt32(((timeOut - timeIn) / 60));
                        // A shift stored as 0 to 0 counts as having no times, so the method
                        // returns false. The zero values and ot_time are still written to the ref
                        // arguments.
                        if (timeIn == 0 && timeOut == 0)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            // With no matching row, all three outputs stay at the zeros set above.
            return false;
        }

        /// <summary>
        /// Get Time In, Time out of Shift From database
        /// </summary>
        /// <param name="device_id"></param>
        /// <param name="shift_id"></param>
        /// <param name="date_work"></param>
        /// <param name="timeIn"></param>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        private bool GetTimeFromDatabase(string device_id, string shift_id, DateTime date_work,ref int timeIn, ref int timeOut)
        {
            try
            {
                // An empty device_id or shift_id returns false without scanning, and timeIn and
                // timeOut keep whatever the caller passed in.
                if (device_id.Length > 0)
                {
                    if (shift_id.Length > 0)
                    {
                        string shift = string.Empty;
                        foreach (DataRow row in DataSet.Tables[Employee_List].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted)
                            {
                                if (row["device_id"].ToString() == device_id)
                                {
                                    shift = row["shift_id"].ToString();
                                    break;
                                }
                            }
                        }
                        // Each split piece is compared with the shift row's device_id, together
                        // with shift_id, in list order. The first hit wins.
                        if (shift.Length > 0)
                        {
                            string[] shiGarreria = shift.Split('|');
                            // A Shift_List row must have an empty ID, a device_id equal to the
                            // piece and an MA_CA equal to shift_id before its hours are read.
                            for (int j = 0; j < shiGarreria.Length - 1; j++)
                            {
                                foreach (DataRow row in DataSet.Tables[Shift_List].Rows)
                                {
                                    if (row.RowState != DataRowState.Deleted)
                                    {
                                        if (row["ID"].ToString() == string.Empty && row["device_id"].ToString() == shiGarreria[j] && shift_id == row["MA_CA"].ToString())
                                        {
                                            timeIn = Convert.ToInt32(row["start_hour"]);
                                            timeOut = Convert.ToInt32(row["end_hour"]);
                                            // As in the other overload, start 0 and end 0 give
                                            // false even though the zeros have already been copied
                                            // out.
                                            if (timeIn == 0 && timeOut == 0)
                                            {
                                                return false;
                                            }
                                            else
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                            return false;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        /// <summary>
        /// Returns true only when the HR leave call reports success, and false otherwise.
        /// </summary>
        public bool Delete_Leave_Reason(string condition)
        {
            // The result is passed straight through from Hr_Employee_Leave.Delete_Leave_Reason,
            // with the raw condition and the GARRERIAMain connection.
            if (HRMBusiness.HR.Hr_Employee_Leave.Delete_Leave_Reason(GARRERIAMain, condition))
            {
                return true;
            }

            return false;
        }
        #region Public Methods
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                // The PR lock table is asked whether start_date falls in a locked HR_TIME_WORK
                // period, and the answer is also cached in is_lock.
                is_lock = PR.Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date,PR.Pr_Sa_Lock_Type.HR_TIME_WORK);
                return is_lock;
            }
            catch
            {
                // Any exception from the lock check is treated as locked, so callers get true and
                // is_lock is set.
                is_lock = true;
                return true;
            }               
        }
        public void LockTimeWork(int islock)
        {
            // Writes the flag into the current record's is_lock column, and UpdateData then saves
            // it.
            SetValue(Hr_Time_Work_Table.is_lock, islock);
            UpdateData();
        }
        #endregion
        /// <summary>
        /// Get the leave entry of an employee for a day
        /// </summary>
        /// <param name="device_id"></param>
        /// <param name="date_work"></param>
        /// <param name="is_afternoon"></param>
        /// <param name="leave_value"></param>
        private void GetLeaveOfDay(string device_id, DateTime date_work, out bool is_afternoon, out decimal leave_value)
        {
            try
            {
                is_afternoon = false;
                // The first Leave_List row matching both ID and date supplies the result, and
                // later rows for the same day are ignored.
                foreach (DataRow row in DataSet.Tables[Leave_List].Rows)
                {
                    if (device_id == row["ID"].ToString())
                    {
                        // CompareTo needs an exact DateTime match, so a work_date that carries a
                        // time part will not match a date_work at midnight.
                        if (Convert.ToDateTime(row["work_date"]).CompareTo(date_work) == 0)
                        {
                            // Only hours after 12 count as afternoon: a leave_time of 12:30 has
                            // Hour 12 and stays morning, while 13:00 sets is_afternoon.
                            if (Convert.ToDateTime(row["leave_time"]).Hour > 12)
                            {
                                is_afternoon = true;
                            }
                            // leave_day is returned as stored, for example 0.5 for half a day.
                            leave_value = Convert.ToDecimal(row["leave_day"]);
                            return;
                        }
                    }
                }
                // When no row matches, the result is no leave: leave_value 0 and is_afternoon
                // false.
                leave_value = 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
