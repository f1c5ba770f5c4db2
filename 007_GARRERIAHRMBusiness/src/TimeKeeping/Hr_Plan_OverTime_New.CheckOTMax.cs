/*
 * Checks whether saving a set of pending overtime edits would push one employee's overtime hours
 * for the current period above that employee's limit, and offers two helpers for the same overtime
 * records. CheckOTMax reads the employee's limit and period bounds from the database. It then
 * walks the in-memory DataTable and uses each row's RowState and its Original version to add new
 * hours and take back old ones, so only the net change from unsaved edits is applied to the stored
 * total. Calculate_Hour_OT fills the derived hour columns of one row from its start and end times.
 * ChekInvalidEmployeeId looks an id up in the EmployeeInfo table of the object's DataSet.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase
    {  
       
        /// <summary>
        /// Returns true when the employee stays within MaxOT after the pending edits in
        /// tblOverTime. On false, msg holds the reason: an unknown employee, the limit exceeded, or
        /// the text of any exception. Rows in the Unchanged state are skipped, since their hours
        /// are taken to be in the stored total already.
        /// </summary>
        public static bool CheckOTMax(GARRERIAMain garreriaMain, DataTable tblOverTime, string employeeId,DateTime dayStart, ref string msg)
        {
            try
            {
                string sqlQueryGetInformationEmployee = @"SELECT MaxOT,StartCalOT FROM Hr_Personals WHERE EmployeeID = @EmployeeID";
                DbCommand dbCommandGetInformationEmployee = garreriaMain.DbMain.GetSqlStringCommand(sqlQueryGetInformationEmployee);
                dbCommandGetInformationEmployee.CommandType = CommandType.Text;
                garreriaMain.DbMain.AddInParameter(dbCommandGetInformationEmployee, "@DayStart", DbType.DateTime, dayStart);
                garreriaMain.DbMain.AddInParameter(dbCommandGetInformationEmployee, "@EmployeeID", DbType.String, employeeId);
                DataTable tblGetInformationEmployee = garreriaMain.DbMain.LoadDataTable(dbCommandGetInformationEmployee, "GetInformationEmployee");
                // No matching Hr_Personals row means the employee id is unknown, so the check
                // fails before any hours are counted.
                if (tblGetInformationEmployee.Rows.Count < 1)
                {
                    msg = "Nhân viên không tồn tại";
                    return false;
                }
                // The running total starts from the hours already recorded for the period and is
                // then adjusted row by row; only the first result row is read.
                var currentMonthOT = Convert.ToDouble(tblGetInformationEmployee.Rows[0][Hr_OverTimeRecord_Entity.__HourStd]);
                var maxOT = Convert.ToDouble(tblGetInformationEmployee.Rows[0]["MaxOT"]); //Số giờ ot tối đa 1 tháng
                DateTime startCalOT = Convert.ToDateTime(tblGetInformationEmployee.Rows[0]["StartCalOT"]);//Ngày cần bắt đầu tính tổ trong kỳ
                DateTime endDateKy = Convert.ToDateTime(tblGetInformationEmployee.Rows[0]["EndDateKy"]);// ngày kết thúc kỳ TS
                // A row counts toward the period only when its StartTime lies between startCalOT
                // and endDateKy, both ends inclusive, while its hours are measured from
                // DateTimeStart to DateTimeEnd, so the range test and the duration come from
                // different columns.
                foreach (DataRow row in tblOverTime.Rows)
                {
                    if (row.RowState == DataRowState.Modified)
                    {
                        // A modified row that moved to another employee is treated as a removal
                        // from the old owner plus an addition to the new one. Each side applies
                        // only if it concerns employeeId and its own version's StartTime lies in
                        // the period. For example, a 3-hour row moved from someone else to this
                        // employee adds 3.
                        if (row[Hr_OverTimeRecord_Entity.__EmployeeId].ToString() != row[Hr_OverTimeRecord_Entity.__EmployeeId, DataRowVersion.Original].ToString())
                        {
                            if (row[Hr_OverTimeRecord_Entity.__EmployeeId].ToString() == employeeId)
                            {
                                if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime]) >= startCalOT)
                                {
                                    if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime]) <= endDateKy)
                                    {
                                        TimeSpan sum = (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeEnd]) - Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeStart]));
                                        currentMonthOT += (double)sum.TotalHours;
                                       
                                    }
                                }
                            }
                            // The Original values give the hours this employee had before the
                            // edit, and those hours are taken back out.
                            if (row[Hr_OverTimeRecord_Entity.__EmployeeId, DataRowVersion.Original].ToString() == employeeId)
                            {
                                if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime, DataRowVersion.Original]) >= startCalOT)
                                {
                                    if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime, DataRowVersion.Original]) <= endDateKy)
                                    {
                                        TimeSpan sum = (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeEnd, DataRowVersion.Original]) - Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeStart, DataRowVersion.Original]));
                                        currentMonthOT -= (double)sum.TotalHours;
                                    }
                                }
                            }

                        }
                        else if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime]) > Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime, DataRowVersion.Original])) //Tăng
                        {
                            // The employee is unchanged here and the start moved later, so the old
                            // and new versions are checked against the period separately. For
                            // example, an original 2-hour row inside the period that is moved past
                            // endDateKy with 3 hours lowers the total by 2 and adds nothing. Both
                            // branches test the current id, which equals the original one here.
                            if (row[Hr_OverTimeRecord_Entity.__EmployeeId].ToString() == employeeId)
                            {
                                if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime, DataRowVersion.Original]) >= startCalOT)
                                {
                                    if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime, DataRowVersion.Original]) <= endDateKy)
                                    {
                                        TimeSpan sum = (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeEnd, DataRowVersion.Original]) - Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeStart, DataRowVersion.Original]));
                                        currentMonthOT -= (double)sum.TotalHours;
                                    }

                                }
                            }
                            if (row[Hr_OverTimeRecord_Entity.__EmployeeId].ToString() == employeeId)
                            {
                                if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime]) >= startCalOT)
                                {
                                    if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime]) <= endDateKy)
                                    {
                                        TimeSpan sum = (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeEnd]) - Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeStart]));
                                        currentMonthOT += (double)sum.TotalHours;
                                    }
                                }
                            }

                        }
                        else if (row[Hr_OverTimeRecord_Entity.__EmployeeId].ToString() == employeeId)
                        {
                            // The start did not move later, so only the new StartTime decides
                            // whether the row is in the period, and the change is the new duration
                            // minus the old one. For example, 18:00–20:00 edited to 18:00–21:00
                            // adds 3 and subtracts 2, a net +1.
                            if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime]) >= startCalOT)
                            {
                                if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime]) <= endDateKy)
                                {
                                    TimeSpan sum = (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeEnd]) - Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeStart]));
                                    currentMonthOT += (double)sum.TotalHours;
                                    TimeSpan tsTso = (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeEnd, DataRowVersion.Original]) - Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeStart, DataRowVersion.Original]));
                                    currentMonthOT -= (double)tsTso.TotalHours;
                                }
                            }
                        }

                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        // A deleted row can only be read through its Original version; its hours
                        // are subtracted if it belonged to this employee within the period.
                        if (row[Hr_OverTimeRecord_Entity.__EmployeeId, DataRowVersion.Original].ToString() == employeeId)
                        {
                            if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime, DataRowVersion.Original]) >= startCalOT)
                            {
                                if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime, DataRowVersion.Original]) <= endDateKy)
                                {
                                    TimeSpan sum = (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeEnd, DataRowVersion.Original]) - Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeStart, DataRowVersion.Original]));
                                    currentMonthOT -= (double)sum.TotalHours;
                                }
                            }
                        }
                    }
                    else if (row.RowState == DataRowState.Added)
                    {
                        // A new row has no Original version, so only its current values are used.
                        if (row[Hr_OverTimeRecord_Entity.__EmployeeId].ToString() == employeeId)
                        {
                            if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime]) >= startCalOT)
                            {
                                if (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__StartTime]) <= endDateKy)
                                {
                                    TimeSpan sum = (Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeEnd]) - Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeStart]));
                                    currentMonthOT += (double)sum.TotalHours;
                                }
                            }
                        }
                    }
                }

                // A total exactly equal to maxOT still passes; only a strictly larger total fails.
                // For example, with MaxOT 40 and a stored 38, one added in-period 18:00–21:00 row
                // gives 41 > 40, so the method returns false.
                if (currentMonthOT > maxOT)
                {
                    msg = string.Format($"Nhân viên đã đạt đến mức Max OT: {maxOT} giờ, hiện tại số giờ OT là:{currentMonthOT}");

                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as converting a missing value to a date, ends the check as a
                // failure that carries the exception's message.
                msg = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes both hour columns from DateTimeEnd minus DateTimeStart, so the row must already
        /// hold both times.
        /// </summary>
        public void Calculate_Hour_OT(DataRow row)
        {
            TimeSpan rec = Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeEnd]) - Convert.ToDateTime(row[Hr_OverTimeRecord_Entity.__DateTimeStart]);
            row[Hr_OverTimeRecord_Entity.__HourStd] = rec.TotalHours;
            // HourStd keeps fractional hours, so 2h30m gives 2.5. HourString joins the hour and
            // minute components without padding, so 2h05m becomes "2:5". TimeSpan.Hours excludes
            // whole days, so a 26-hour span shows as "2:0".
            row[Hr_OverTimeRecord_Entity.__HourString] = rec.Hours.ToString() + ":" + rec.Minutes.ToString();
        }

        /// <summary>
        /// Returns true when employeeId is not found in EmployeeInfo, so true means the id is
        /// invalid.
        /// </summary>
        public bool ChekInvalidEmployeeId(string employeeId)
        {
            try
            {
                // Rows.Find searches by the table's primary key, so EmployeeInfo needs a key
                // holding the employee id; without one, Find throws.
                if (base.DataSet.Tables["EmployeeInfo"].Rows.Find(employeeId) == null)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions go on to the caller instead of becoming a return value, unlike in
                // CheckOTMax.
                throw ex;
            }
        }
    }
}
