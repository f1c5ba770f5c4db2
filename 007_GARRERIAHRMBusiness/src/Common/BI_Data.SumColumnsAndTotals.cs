/*
 * Sums and averages DataTable columns and builds employee headcount figures. The three column
 * aggregators share one selection pattern: a non-empty condition filters a DataView of current
 * rows, an empty one walks every row of the table, and in both cases only rows passing IsValidRow
 * contribute. LoadOtherDm loads each lookup table into the shared base DataSet only when it is not
 * already there. LoadTotalEmployee and GetEmployeeNewQuitDaily both sum the Total column returned
 * by GetEmployeeInfo for an employee status, and the daily routine then carries that headcount
 * forward one day at a time using GetNewQuit.
 */
using System;
using GARRERIA.Base.Utilities;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMBusiness.Common
{
    public partial class BI_Data : GARRERIA.Base.Classes.ObjectBase
    {
        #region Method
        /// <summary>
        /// Accumulates in double and converts to int only once at the end, so fractions add up
        /// before conversion: 1.4 + 1.4 gives 2.8, which is then passed to
        /// Global.Utilities.Convert.ToInt32. condition must not be null because its Length is read;
        /// pass an empty string to include all rows.
        /// </summary>
        public int SumColumn(DataTable dataTable, string field, string condition)
        {
            double dResult = 0;

            if (condition.Length > 0)
            {
                // condition is a DataView row filter expression. DataViewRowState.CurrentRows
                // leaves out deleted rows, and the empty sort string keeps table order, which does
                // not matter for a sum.
                foreach (DataRowView item in new DataView(dataTable, condition, string.Empty, DataViewRowState.CurrentRows))
                {
                    if (this.IsValidRow(item.Row))
                    {
                        dResult += Global.Utilities.Convert.ToDouble(item[field]);
                    }
                }
            }
            else
            {
                // Without a condition the loop reads dataTable.Rows directly, so IsValidRow is the
                // only check on which rows count.
                foreach (DataRow row in dataTable.Rows)
                {
                    if (this.IsValidRow(row))
                    {
                        dResult += Global.Utilities.Convert.ToDouble(row[field]);
                    }
                }
            }
            return Global.Utilities.Convert.ToInt32(dResult);
        }

        /// <summary>
        /// Uses the same row selection as SumColumn but keeps a decimal total and returns it
        /// without converting to an integer.
        /// </summary>
        public decimal SumColumnDecimal(DataTable dataTable, string field, string condition)
        {
            decimal dResult = 0;

            if (condition.Length > 0)
            {
                foreach (DataRowView item in new DataView(dataTable, condition, string.Empty, DataViewRowState.CurrentRows))
                {
                    if (this.IsValidRow(item.Row))
                    {
                        dResult += Global.Utilities.Convert.ToDecimal(item[field]);
                    }
                }
            }
            else
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    if (this.IsValidRow(row))
                    {
                        dResult += Global.Utilities.Convert.ToDecimal(row[field]);
                    }
                }
            }
            return dResult;
        }

        /// <summary>
        /// Each value is converted inside a try block. A value that fails to convert, such as
        /// DBNull, is skipped and does not count toward the divisor, so it does not pull the mean
        /// down. For example, 10, DBNull and 15 give a sum of 25 over a count of 2, which is 12.5.
        /// </summary>
        public decimal AvgColumnDecimal(DataTable dataTable, string field, string condition)
        {
            decimal dResult = 0;
            // The count is decimal, so the later division is decimal division.
            decimal iCount = 0;

            if (condition.Length > 0)
            {
                foreach (DataRowView item in new DataView(dataTable, condition, string.Empty, DataViewRowState.CurrentRows))
                {
                    if (this.IsValidRow(item.Row))
                    {
                        try
                        {
                            dResult += System.Convert.ToDecimal(item[field]);
                            iCount++;
                        }
                        catch
                        {
                        }
                    }
                }
                // If no value converted, the result stays 0 and no division by zero happens.
                if (iCount > 0)
                {
                    // Passes the mean and 2 to Functions.Round.
                    dResult = GARRERIA.Base.Utilities.Functions.Round(dResult / iCount, 2);
                }
            }
            else
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    if (this.IsValidRow(row))
                    {
                        try
                        {
                            dResult += System.Convert.ToDecimal(row[field]);
                            iCount++;
                        }
                        catch
                        {
                        }
                    }
                }
                if (iCount > 0)
                {
                    dResult = GARRERIA.Base.Utilities.Functions.Round(dResult / iCount, 2);
                }
            }
            return dResult;
        }

        /// <summary>
        /// Each block checks IndexOf before loading, so repeated calls do not load a table twice.
        /// Most tables are loaded with LoadLocalizedTable under "Hr_ChamCongBI_Manager".
        /// Hr_Employee_Timekeeping_Diff is loaded under "Hr_Employee_Timekeeping" instead.
        /// </summary>
        public override void LoadOtherDm()
        {
            //Ngay chinh thuc.
            if (base.DataSet.Tables.IndexOf("Hr_Official_Date") < 0)
            {
                DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Official_Date", "Hr_Official_Date", "Hr_ChamCongBI_Manager");
            }

            //HẠNG MUC LUONG NGAY.
            if (base.DataSet.Tables.IndexOf("FBI_Type") < 0)
            {
                DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "FBI_Type", "FBI_Type", "Hr_ChamCongBI_Manager");
            }

            //HẠNG MUC LUONG THANG.
            if (base.DataSet.Tables.IndexOf("FBI_Type_Month") < 0)
            {
                DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "FBI_Type_Month", "FBI_Type_Month", "Hr_ChamCongBI_Manager");
            }

            //Lương theo giờ.
            if (base.DataSet.Tables.IndexOf("FBI_Type_Hour") < 0)
            {
                DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "FBI_Type_Hour", "FBI_Type_Hour", "Hr_ChamCongBI_Manager");
            }

            //HẠNG MUC PHU CAP.
            if (base.DataSet.Tables.IndexOf("FBI_Type_Allowance") < 0)
            {
                DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "FBI_Type_Allowance", "FBI_Type_Allowance", "Hr_ChamCongBI_Manager");
            }

            //Ca Lam Viec.
            if (base.DataSet.Tables.IndexOf("Wh_WorkingShifts") < 0)
            {
                DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Wh_WorkingShifts", "Wh_WorkingShifts", "Hr_ChamCongBI_Manager");
            }

            //Thoi gian chenh lech.
            if (base.DataSet.Tables.IndexOf("Hr_Employee_Timekeeping_Diff") < 0)
            {
                DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Employee_Timekeeping_Diff", "Hr_Employee_Timekeeping_Diff", "Hr_Employee_Timekeeping");
            }

            //Chi tiet chi phi.
            if (base.DataSet.Tables.IndexOf("Acc_BalanceDetails") < 0)
            {
                DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Acc_BalanceDetails", "Acc_BalanceDetails", "Hr_ChamCongBI_Manager");
            }

            //Chuc vu.
            if (base.DataSet.Tables.IndexOf("Hr_Position") < 0)
            {
                DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Position", "Hr_Position", "Hr_ChamCongBI_Manager");
            }

            //ngay cuoi cung cua thang.
            if (base.DataSet.Tables.IndexOf("Acc_AccDate_Max") < 0)
            {
                // Unlike the others, this table comes from LoadTableByCommand, which also takes
                // the name of the command to run.
                DataTable dt = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "Acc_AccDate_Max", "Acc_AccDate_Max", "Hr_ChamCongBI_Manager", "Acc_AccDate_Max");
            }

            //Ngày công.
            if (base.DataSet.Tables.IndexOf("Hr_Employee_StandardWorkDay") < 0)
            {
                DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Employee_StandardWorkDay", "Hr_Employee_StandardWorkDay", "Hr_ChamCongBI_Manager");
            }
        }

        /// <summary>
        /// Tổng số lao động
        /// </summary>
        public void LoadTotalEmployee(DateTime daystart, DateTime dayend)
        {
            //Nhân viên chính thức.
            string stt = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);
            // Only the daystart date is passed. Totals are summed only from rows whose RowState is
            // not Unchanged, meaning rows added or changed since the table's last AcceptChanges.
            DataTable dtQuery = GetEmployeeInfo(daystart, stt, string.Empty);
            foreach (DataRow row in dtQuery.Rows)
            {
                if (row.RowState != System.Data.DataRowState.Unchanged)
                {
                    // The sum is added with +=, so it builds on whatever the field already holds;
                    // calling this method twice adds the counts twice.
                    ce7605779668b4d71945e4bab15ea5ee4 += System.Convert.ToInt32(row["Total"]);
                }
            }
            // Empties the result table before it is replaced by the next query.
            dtQuery.Clear();

            // A second pass uses the work-off status and adds its total into a different field.
            stt = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_WorkOff(this.GARRERIAMain);
            dtQuery = GetEmployeeInfo(daystart, stt, string.Empty);
            foreach (DataRow row in dtQuery.Rows)
            {
                if (row.RowState != System.Data.DataRowState.Unchanged)
                {
                    c613c8b9a5413fa035753eaa048920513 += System.Convert.ToInt32(row["Total"]);
                }
            }
            // The department count is assigned, not added, so it is simply replaced on each call.
            c7266c222159165dfa4b8570aa59c0f7d = GetTotalDepartment();
        }

        /// <summary>
        /// COUNT returns a single row. The method returns 0 only if the query comes back with no
        /// rows.
        /// </summary>
        public int GetTotalDepartment()
        {
            string sql = "SELECT COUNT(0) AS Total FROM Hr_Department WHERE 1=1";

            DataTable dt = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), "Hr_Employee");
            if (dt.Rows.Count > 0)
            {
                return System.Convert.ToInt32(dt.Rows[0]["Total"]);
            }
            return 0;
        }

        /// <summary>
        /// Khoi tao DataSet cham cong
        /// </summary>
        public void GetDataSetTimeKeeping(DateTime daystart, DateTime dayend)
        {
            // The DataSet is created lazily once and then reused. The date parameters do not
            // affect it.
            if (DataSetTimeTimekeeping == null)
            {
                DataSetTimeTimekeeping = new DataSet("Hr_Employee_Timekeeping");
            }
        }

        /// <summary>
        /// Khoi tao DataSet luong
        /// </summary>
        public void GetDataSetSalary(DateTime daystart, DateTime dayend)
        {
            if (DataSetSalary == null)
            {
                DataSetSalary = new DataSet("Acc_BalanceDetails");
            }
        }

        /// <summary>
        /// Tinh toan nhanh toi tai 1 muc thoi gian
        /// </summary>
        public DataTable GetEmployeeNewQuitDaily(DateTime daystart, DateTime dayend)
        {
            // Selects each employee's main job (Is_Main = 1) with its department and position,
            // sorted by department code. Because the Is_Main test sits in WHERE, employees without
            // a matching job row are left out even though the join is LEFT.
            string sql = @"
            SELECT Hr_Employee.Employee_Code, 
                   Hr_Employee.Full_Name, 
                   Hr_Employee.*, 
                   Hr_Department.*, 
                   Hr_Employee.END_DAY
            FROM Hr_Employee 
                  LEFT JOIN Hr_EmployeeJob ON Hr_Employee.ID_Employee = Hr_EmployeeJob.ID_Employee 
                  LEFT JOIN Hr_Department ON Hr_EmployeeJob.ID_Department = Hr_Department.ID_Department 
                  LEFT JOIN Hr_Position ON Hr_EmployeeJob.ID_Position = Hr_Position.ID_Position
                  WHERE 1=1 AND Hr_EmployeeJob.Is_Main = 1 ORDER BY Hr_Department.Department_Code";

            // Clears the existing Hr_Employee table so that LoadDataSet refills it rather than
            // adding to the rows already there.
            if (base.DataSet.Tables["Hr_Employee"] != null)
            {
                base.DataSet.Tables["Hr_Employee"].Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, "Hr_Employee");
            // dtReturn is the table held in base.DataSet, not a copy. The daily rows added below
            // go into that shared table, after the employee rows just loaded. The assignments
            // below need the table to have DAY, Day_Name, Type_Row_Data and Total columns.
            DataTable dtReturn = base.DataSet.Tables["Hr_Employee"];

            DateTime day = daystart;
            DataRow row = null;

            int total = 0;
            int New = 0;
            int Quit = 0;
            string stt = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);
            // The opening headcount is taken for the day before daystart, so the first loop day
            // starts from the previous day's figure.
            DataTable dtQuery = GetEmployeeInfo(daystart.AddDays(-1), stt, string.Empty);
            foreach (DataRow rowQuery in dtQuery.Rows)
            {
                if (rowQuery.RowState != System.Data.DataRowState.Unchanged)
                {
                    total += System.Convert.ToInt32(rowQuery["Total"]);
                }
            }

            // The range is inclusive and compares full DateTime values, time of day included. If
            // dayend is before daystart, no summary rows are added.
            while (day.CompareTo(dayend) <= 0)
            {
                // Passing the same day as both start and end gives that single day's new and quit
                // counts.
                GetNewQuit(day, day, out New, out Quit);

                //new
                row = dtReturn.NewRow();
                row["DAY"] = day;
                row["Day_Name"] = day.DayOfWeek.ToString();
                row["Type_Row_Data"] = TYPE_ROW_DATA.TOTAL_NEW;
                row["Total"] = New;
                dtReturn.Rows.Add(row);

                //quit
                row = dtReturn.NewRow();
                row["DAY"] = day;
                row["Day_Name"] = day.DayOfWeek.ToString();
                row["Type_Row_Data"] = TYPE_ROW_DATA.TOTAL_QUIT;
                row["Total"] = Quit;
                dtReturn.Rows.Add(row);

                //Co mat
                total = total + New - Quit;
                row = dtReturn.NewRow();
                row["DAY"] = day;
                row["Day_Name"] = day.DayOfWeek.ToString();
                row["Type_Row_Data"] = TYPE_ROW_DATA.TOTAL_CURRENT;
                row["Total"] = total;
                dtReturn.Rows.Add(row);

                // Steps forward by exactly one day and keeps the time of day of daystart.
                day = day.AddDays(1);
            }
            return dtReturn;
        }
        #endregion
    }
}
