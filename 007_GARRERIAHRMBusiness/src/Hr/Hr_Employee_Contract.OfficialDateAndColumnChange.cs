/*
 * Reads contract data for an employee and works out when a contract ends. The static methods query
 * Hr_Employee_Contract by employee for an effective date, a duty rate or a work status. When
 * nothing matches they fall back to today's date and a rate of 1. The two instance methods work on
 * a contract DataRow held in the object's DataSet. Each loads the Work_Status table into that
 * DataSet when it is absent, takes the unit (day, month or year) from the matching work status,
 * and writes Expired_Date from Effective_Date and Duration.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Linq;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Định nghĩa bảng Hr_Employee_Contract
    /// </summary>


    public partial class Hr_Employee_Contract : ObjectBase
    {
        #region Controle
        /// <summary>
        /// Picks the contract with the earliest Sign_Date for the employee and returns its
        /// Effective_Date. When no row comes back it returns false, and start_date keeps the today
        /// value set first so the out parameter is still assigned.
        /// </summary>
        public static bool GetStart_Date_IS_OFFICIAL(GARRERIAMain ftsmain, string employee_id, out DateTime start_date)
        {
            start_date = DateTime.Today;
            string sql = " SELECT TOP 1 Effective_Date FROM dbo.Hr_Employee_Contract ";
            sql += " WHERE Employee_Id = @Employee_Id AND [Status] = @Status ORDER BY Sign_Date ASC ";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.String, employee_id);
            DataTable dtTable = ftsmain.DbMain.LoadDataTable(cmd, TableList.Employee);
            if (dtTable.Rows.Count > 0)
            {
                start_date = Convert.ToDateTime(dtTable.Rows[0]["Effective_Date"]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the most recently signed contract whose Effective_Date is on or before
        /// effectivedate; the inner join leaves out contracts whose employee has no Hr_Employee
        /// row. It returns true with that contract's Effective_Date and Duty_Rate only when its
        /// Work_Status_Id exists in Hr_Work_Status. Otherwise it returns false, with start_date
        /// left at today and duty_rate at 1.
        /// </summary>
        public static bool GetStart_Date_IS_OFFICIAL(GARRERIAMain ftsmain, string employee_id, DateTime effectivedate, out DateTime start_date, out decimal duty_rate)
        {
            start_date = DateTime.Today;
            duty_rate = 1;
            string sql = @"SELECT top 1  Hr_Employee_Contract.Work_Status_Id,Hr_Employee_Contract.Effective_Date, Duty_Rate
                        FROM Hr_Employee_Contract inner join Hr_Employee
                        on hr_employee.Employee_Id = Hr_Employee_Contract.Employee_Id
                        WHERE Hr_Employee_Contract.Employee_Id = @Employee_Id and Hr_Employee_Contract.Effective_Date<=@Effective_Date
                        ORDER BY Sign_Date desc";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(cmd, "Effective_Date", DbType.DateTime, effectivedate);
            DataTable dtTable = ftsmain.DbMain.LoadDataTable(cmd, TableList.Employee);
            if (dtTable.Rows.Count > 0)
            {
                string probation_unit = dtTable.Rows[0]["Work_Status_Id"].ToString();
                sql = @"Select Work_Status_Id,IS_OFFICIAL from Hr_Work_Status 
                        Where Work_Status_Id = @Work_Status_Id ";

                cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "Work_Status_Id", DbType.String, probation_unit);
                DataTable dtTable1 = ftsmain.DbMain.LoadDataTable(cmd, TableList.Work_Status);
                if (dtTable1.Rows.Count > 0)
                {
                    // Both branches copy the same Effective_Date and Duty_Rate and return true.
                    if (Convert.ToInt16(dtTable1.Rows[0]["IS_OFFICIAL"]) == 1)
                    {
                        start_date = Convert.ToDateTime(dtTable.Rows[0]["Effective_Date"]);
                        duty_rate = Convert.ToDecimal(dtTable.Rows[0]["Duty_Rate"]);
                        return true;
                    }
                    else
                    {
                        start_date = Convert.ToDateTime(dtTable.Rows[0]["Effective_Date"]);
                        duty_rate = Convert.ToDecimal(dtTable.Rows[0]["Duty_Rate"]);
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Chooses the contract the same way as the overload above but reads only Duty_Rate as a
        /// scalar. Getting no row or a NULL rate returns the default 1, so callers get a multiplier
        /// instead of a null.
        /// </summary>
        public static decimal GetDutyRate(GARRERIAMain ftsmain, string employee_id, DateTime effectivedate)
        {
            string sql = @"SELECT top 1  Duty_Rate
                        FROM Hr_Employee_Contract inner join Hr_Employee
                        on hr_employee.Employee_Id = Hr_Employee_Contract.Employee_Id
                        WHERE Hr_Employee_Contract.Employee_Id = @Employee_Id and Hr_Employee_Contract.Effective_Date<=@Effective_Date
                        ORDER BY Sign_Date desc";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(cmd, "Effective_Date", DbType.DateTime, effectivedate);
            var x = ftsmain.DbMain.ExecuteScalar(cmd);
            if (x != null && x != DBNull.Value)
            {
                return Convert.ToDecimal(x);
            }
            return 1;
        }
        #endregion
        /// <summary>
        /// Recomputes Expired_Date on a contract row from Effective_Date, Duration and a unit name.
        /// Nothing happens when IsValidRow(0) is false or the row is deleted.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (!IsValidRow(0))
            {
                return;
            }
            if (row.RowState != DataRowState.Deleted)
            {
                Int16 duration = Convert.ToInt16(row["Duration"]);
                // The system-wide CONTRACT_TYPE is the default unit. The first Work_Status row
                // with the same Work_Status_Id and a non-empty Work_Status_Name replaces it and
                // ends the scan.
                string contract_type = GARRERIAMain.SystemVars["CONTRACT_TYPE"].ToString();
                DateTime startdate = Convert.ToDateTime(row["Effective_Date"]);
                // Work_Status is loaded into the DataSet only when missing, so later calls reuse
                // the table already there.
                if (DataSet.Tables.IndexOf(TableList.Work_Status) < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TableList.Work_Status, UpdateType.None);
                }
                if (DataSet.Tables[TableList.Work_Status] != null)
                {
                    foreach (DataRow r in DataSet.Tables[TableList.Work_Status].Rows)
                    {
                        if (r["Work_Status_Id"].ToString() == row["Work_Status_Id"].ToString())
                        {
                            if (r["Work_Status_Name"].ToString().Length > 0)
                            {
                                contract_type = r["Work_Status_Name"].ToString();
                                break;
                            }
                        }
                    }
                }
                // Zero duration clears Expired_Date. A DAY unit adds the days without subtracting
                // one, so 10 days from day D ends on D+10. MONTH, and any other unit (taken as
                // years), end the day before the anniversary: 1 month from the 1st ends on the
                // last day of that month.
                if (duration != 0)
                {
                    if (contract_type == Hr_Contract_Unit_Type.DAY)
                    {
                        SetValue(row, "Expired_Date", startdate.AddDays(duration));
                    }
                    else if (contract_type == Hr_Contract_Unit_Type.MONTH)
                    {
                        SetValue(row, "Expired_Date", startdate.AddMonths(duration).AddDays(-1));
                    }
                    else
                    {
                        SetValue(row, "Expired_Date", startdate.AddYears(duration).AddDays(-1));
                    }
                }
                else
                {
                    SetValue(row, "Expired_Date", System.DBNull.Value);
                }
            }
        }
        /// <summary>
        /// Tính ngày hết hạn hợp đồng thử việc dựa theo hình thức được chọn (Chế độ số ngày, số tháng)
        /// </summary>
        public void Calculate_ContractPeriod(DataRow row)
        {
            // Unlike ColumnValueChanged, this copies Duration from the work status onto the row
            // and counts DAY durations including the start day. It treats any unit other than DAY
            // or YEAR as months.
            if (row == null)
            {
                return;
            }
            if (row.RowState != DataRowState.Deleted)
            {
                if (DataSet.Tables.IndexOf(TableList.Work_Status) < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TableList.Work_Status, UpdateType.None);
                }
                if (DataSet.Tables[TableList.Work_Status] != null)
                {
                    // DataRowCollection.Find needs a primary key. So Work_Status_Id becomes the
                    // single key column whenever the table does not have exactly one.
                    if (DataSet.Tables[TableList.Work_Status].PrimaryKey.Length != 1)
                    {
                        DataSet.Tables[TableList.Work_Status].PrimaryKey = new DataColumn[] { DataSet.Tables[TableList.Work_Status].Columns["Work_Status_Id"] };
                    }
                    DataRow dr = DataSet.Tables[TableList.Work_Status].Rows.Find(row["Work_Status_Id"].ToString());
                    if (dr != null)
                    {
                        // The row's Duration is overwritten with the work status value before use,
                        // so a value already on the row is replaced.
                        row["Duration"] = dr["Duration"];
                        Int16 duration = Convert.ToInt16(row["Duration"]);
                        if (duration != 0)
                        {
                            if (dr["Work_Status_Name"].ToString() == Hr_Contract_Unit_Type.DAY)
                            {
                                // Multi-day durations include the start day: 10 days starting on
                                // day D end on D+9, with Sundays counted.
                                if (duration > 1)
                                {
                                    row["Expired_Date"] = Convert.ToDateTime(row["Effective_Date"], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat).AddDays(duration - 1);
                                }
                                else
                                {
                                    DateTime dt = Convert.ToDateTime(row["Effective_Date"], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                                    // For a duration of 1 the loop steps forward one day at a time
                                    // and counts only days that are not Sunday. So 1 day starting
                                    // on a Saturday skips Sunday and ends on Monday. A negative
                                    // duration skips the loop and leaves the start date.
                                    for (int i = 0; i < duration; )
                                    {
                                        dt = dt.AddDays(1);
                                        if (dt.DayOfWeek != DayOfWeek.Sunday)
                                        {
                                            i++;
                                        }
                                    }
                                    row["Expired_Date"] = dt;
                                }

                            }
                            else if (dr["Work_Status_Name"].ToString() == Hr_Contract_Unit_Type.YEAR)
                            {
                                // Years and months end the day before the anniversary. For
                                // example, 2 years from the 15th ends on the 14th two years later.
                                row["Expired_Date"] = Convert.ToDateTime(row["Effective_Date"], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat).AddYears(duration).AddDays(-1);
                            }
                            else
                            {
                                row["Expired_Date"] = Convert.ToDateTime(row["Effective_Date"], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat).AddMonths(duration).AddDays(-1);
                            }
                        }
                        else
                        {
                            row["Expired_Date"] = DBNull.Value;
                        }
                        // Ends the row's edit after Duration and Expired_Date are written. Here
                        // they are assigned directly on the row instead of through SetValue as in
                        // ColumnValueChanged.
                        row.EndEdit();
                    }
                }
            }
        }
    }
}
