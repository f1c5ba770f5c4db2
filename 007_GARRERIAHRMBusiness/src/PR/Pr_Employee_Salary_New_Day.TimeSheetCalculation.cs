/*
 * Computes payroll timesheet values and generates timesheet rows for a list of employees on a work
 * day, reporting failure through the ref msg text and a false return. CalcTimeSheetInSalaryDay
 * runs a stored procedure and copies any changed decimal T0/T1 columns into matching rows of the
 * caller's salary table, flagging those rows. CreateTimeSheet runs three steps in one transaction:
 * a procedure builds rows, SqlBulkCopy inserts them into dbo.Pr_TimeSheet, and a second procedure
 * runs under the same generated id. The remaining members pick a manual calculation by name, read
 * an import flag from a config table, or delegate to the base class.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Data.SqlClient;
namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Tính toán công và ngày công lương
    /// </summary>
    public partial class Pr_Employee_Salary_New_Day : ObjectBase
    {
        #region[Hàm chính]
        /// <summary>
        /// Tính công lương
        /// </summary>
        /// <param name="dataTable">Bảng công lương</param>
        /// <param name="name_form">Tên form</param>
        /// <param name="dayWork">Ngày làm việc</param>
        /// <param name="listEmployee">Danh sách nhân viên</param>
        public static bool CalcTimeSheetInSalaryDay(GARRERIAMain garreriaMain, DataTable dataTable, string timeKeepingType, string timeWorkType, string name_form, DateTime dayWork, string listEmployee, ref string msg)
        {
            // Any exception from the database call or the merge becomes the prefixed msg and a
            // false return.
            try
            {
                // The procedure's result columns decide which columns get merged below.
                var dataTableTimeSheet = new DataTable("Timesheet");
                using (var sqlConnection = new SqlConnection(garreriaMain.DbMain.GetConnectionString()))
                {
                    sqlConnection.Open();
                    using (var cmd = new SqlCommand("usp_Pr_CalculateTimsheetInSalaryDay_New", sqlConnection))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = garreriaMain.SQLCommandTimeout;
                        cmd.Parameters.Add(new SqlParameter("@name_form", name_form) { SqlDbType = SqlDbType.NVarChar });
                        cmd.Parameters.Add(new SqlParameter("@list_organization_id", garreriaMain.UserInfo.ListOrganizationID) { SqlDbType = SqlDbType.NVarChar });
                        // A null payroll organization list is sent as an empty string instead.
                        cmd.Parameters.Add(new SqlParameter("@list_pr_organization_id", garreriaMain.UserInfo.ListPrOrganizationID == null ? string.Empty : garreriaMain.UserInfo.ListPrOrganizationID) { SqlDbType = SqlDbType.NVarChar });
                        cmd.Parameters.Add(new SqlParameter("@list_employee_id", listEmployee) { SqlDbType = SqlDbType.NVarChar });
                        cmd.Parameters.Add(new SqlParameter("@Day_Work", dayWork) { SqlDbType = SqlDbType.DateTime });
                        cmd.Parameters.Add(new SqlParameter("@Type", timeKeepingType) { SqlDbType = SqlDbType.NVarChar });
                        cmd.Parameters.Add(new SqlParameter("@TimeWorkType", timeWorkType) { SqlDbType = SqlDbType.NVarChar });
                        // A non-empty value in this output parameter means the procedure reported
                        // an error.
                        cmd.Parameters.Add(new SqlParameter("@Msg", "") { SqlDbType = SqlDbType.NVarChar, Direction = ParameterDirection.Output });
                        var adapter = new SqlDataAdapter(cmd);
                        adapter.Fill(dataTableTimeSheet);
                        // Read after Fill, once the result set has been consumed, so the output
                        // value is available.
                        msg = cmd.Parameters["@Msg"].Value.ToString();
                    }
                }

                // On a procedure error the caller's table is left untouched.
                if (!string.IsNullOrEmpty(msg))
                {
                    msg = MyLib.PortalVI("Tính toán công lương: ") + msg;
                    return false;
                }

                // An empty result skips the merge and falls through to the final return false,
                // with msg still empty.
                if (dataTableTimeSheet.Rows.Count > 0)
                {
                    foreach (DataRow row in dataTableTimeSheet.Rows)
                    {
                        // Find needs dataTable's primary key to be Employee_ID, timekeeping type
                        // and ShiftofWork, in that order; without a primary key it throws and the
                        // catch returns false. Result rows with no matching salary row are
                        // skipped.
                        var drow = dataTable.Rows.Find(new object[] { row["Employee_ID"], timeKeepingType, row["ShiftofWork"] });
                        if (drow != null)
                        {
                            var isChange = false;
                            foreach (DataColumn column in dataTableTimeSheet.Columns)
                            {
                                // Only decimal columns whose names begin with T0 or T1 are
                                // compared, e.g. "T05" qualifies but "Total" does not.
                                if ((column.ColumnName.StartsWith("T0") || column.ColumnName.StartsWith("T1")) && column.DataType.Name == "Decimal")
                                {
                                    if (dataTable.Columns.Contains(column.ColumnName))
                                    {
                                        // Convert.ToDecimal throws on DBNull, which ends the loop
                                        // in the catch; rows already updated keep their new
                                        // values.
                                        if (Convert.ToDecimal(row[column.ColumnName]) != Convert.ToDecimal(drow[column.ColumnName]))
                                        {
                                            drow[column.ColumnName] = row[column.ColumnName];
                                            isChange = true;
                                        }
                                    }
                                }
                            }
                            // Only rows with at least one changed value get Record_status "2";
                            // unchanged rows keep their status.
                            if (isChange)
                            {
                                drow["Record_status"] = "2";
                                drow.EndEdit();
                            }
                        }
                    }
                    // True once the procedure returned rows, even if none matched or changed.
                    return true;
                }
            }
            catch (Exception ex)
            {
                msg = MyLib.PortalVI("Tính toán công lương: ") + ex.Message;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Tính toán ngày công
        /// </summary>
        public DataTable CalculateManual_Function(string function_name)
        {
            // Only "P_PARTICULE_NEW" produces a computed table; every other name, including an
            // empty one, returns this empty table. A null name throws on Length.
            DataTable resultTable = new DataTable();
            if (function_name.Length > 0)
            {
                if (function_name == "P_PARTICULE")
                {

                }
                else if (function_name == "P_PARTICULE_NEW")
                {
                    resultTable = p_PARTICULE_NEW(false);
                }
                else if (function_name == "P_PARTICULE_VER2")
                {

                }
            }
            return resultTable;

        }


        /// <summary>
        /// Looks up the config row keyed by the upper-cased form name, the fixed
        /// "PR_EMPLOYEE_SALARY" and the column name, so the config table's primary key must have
        /// those three parts in that order.
        /// </summary>
        public static bool Check_Column_IsImport(DataTable dataTableConfig, string name_form, string name_columns)
        {
            try
            {
                var row = dataTableConfig.Rows.Find(new object[] { name_form.ToUpper(), "PR_EMPLOYEE_SALARY", name_columns });
                if (row != null)
                {
                    return Convert.ToBoolean(row["Import_Column"]);
                }
                // A missing config row means the column is not imported.
                return false;
            }
            catch (Exception ex)
            {
                // Errors such as a missing primary key or a DBNull Import_Column are shown in a
                // message box and treated as not imported.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        public override bool CheckSysFormCalculation(DataTable dataTable, ref string msg, bool isRunSql = true, bool isRunExpression = true)
        {
            return base.CheckSysFormCalculation(dataTable, ref msg, isRunSql, isRunExpression);
        }
        /// <summary>
        /// Kiểm tra dữ liệu và gán điều kiện
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        /// <summary>
        /// Kiểm tra xem Ds nhân viên có bị khóa Công đâu chưa
        /// </summary>
        public bool CheckLockSalaly()
        {
            //Kiểm tra ngày bị khóa
            return Pr_Employee_Salary_Lock.CheckLockData(this.GARRERIAMain, c7cf66d81fa2ed8227f4f28985b6bbcf7);
        }
        #endregion


        /// <summary>
        /// Tạo bảng timesheet từ cấu hình mẫu
        /// </summary>
        public static bool CreateTimeSheet(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string timeKeepingType, string timeWorkType, DateTime Day_Work, string listEmployee, ref string msg)
        {
            // This outer catch covers failures outside the transaction, such as opening the
            // connection, and also logs them.
            try
            {
                var generatedTimeSheet = new DataTable();
                string ssql;
                Guid newGuid = Guid.NewGuid();
                // One GUID string ties this run together: the first procedure gets it as
                // @pr_timesheet_id and the second procedure receives the same value.
                ssql = newGuid.ToString();
                using (SqlConnection sqlConnection = new SqlConnection(garreriaMain.DbMain.GetConnectionString()))
                {
                    sqlConnection.Open();
                    // All three steps share this transaction, so nothing is kept unless every step
                    // succeeds.
                    using (SqlTransaction tran = sqlConnection.BeginTransaction())
                    {
                        try
                        {
                            using (SqlCommand cmd = new SqlCommand("usp_Pr_GenerateTimeSheet_New", sqlConnection))
                            {
                                cmd.CommandTimeout = garreriaMain.SQLCommandTimeout;
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.Add(new SqlParameter("@list_pr_organization_id", garreriaMain.UserInfo.ListPrOrganizationID == null ? string.Empty : garreriaMain.UserInfo.ListPrOrganizationID) { SqlDbType = SqlDbType.NVarChar });
                                cmd.Parameters.Add(new SqlParameter("@list_employee_id", listEmployee) { SqlDbType = SqlDbType.NVarChar });
                                cmd.Parameters.Add(new SqlParameter("@pr_timesheet_id", ssql) { SqlDbType = SqlDbType.NVarChar });
                                cmd.Parameters.Add(new SqlParameter("@day_work", Day_Work) { SqlDbType = SqlDbType.DateTime });
                                cmd.Parameters.Add(new SqlParameter("@type", timeKeepingType) { SqlDbType = SqlDbType.NVarChar });
                                cmd.Parameters.Add(new SqlParameter("@TimeWorkType", timeWorkType) { SqlDbType = SqlDbType.NVarChar });
                                cmd.Parameters.Add(new SqlParameter("@user_id", garreriaMain.UserInfo.UserID) { SqlDbType = SqlDbType.NVarChar });
                                cmd.Parameters.Add(new SqlParameter("@local_network", garreriaMain.UserInfo.Local_network) { SqlDbType = SqlDbType.NVarChar });
                                cmd.Parameters.Add(new SqlParameter("@msg", "") { Direction = ParameterDirection.Output, SqlDbType = SqlDbType.NVarChar });
                                // A command on a connection with a pending local transaction must
                                // be enlisted in it, or execution throws.
                                cmd.Transaction = tran;
                                try
                                {
                                    var sqldadapter = new SqlDataAdapter(cmd);
                                    var nums = sqldadapter.Fill(generatedTimeSheet);
                                    msg = cmd.Parameters["@msg"].Value.ToString();
                                    // Returning here leaves the using block without Commit, and
                                    // disposing the transaction rolls it back.
                                    if (!string.IsNullOrEmpty(msg))
                                    {
                                        msg = MyLib.PortalVI("Tạo TimeSheet: ") + msg;
                                        return false;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    msg = MyLib.PortalVI("Tạo TimeSheet: ") + ex.Message;
                                    return false;
                                }
                            }

                            // With no column mappings, SqlBulkCopy maps by ordinal, so the
                            // procedure's result columns must match dbo.Pr_TimeSheet's column
                            // order.
                            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.Default, tran))
                            {
                                bulkCopy.BulkCopyTimeout = garreriaMain.SQLCommandTimeout;
                                // Rows are sent in batches of 1000, e.g. 2500 rows go in three
                                // batches; all stay inside the transaction until commit.
                                bulkCopy.BatchSize = 1000;
                                bulkCopy.DestinationTableName = "dbo.Pr_TimeSheet";
                                bulkCopy.WriteToServer(generatedTimeSheet);
                            }

                            // Runs after the bulk insert, so the rows inserted under the shared id
                            // are already visible inside the transaction.
                            using (SqlCommand cmd = new SqlCommand("usp_Global_GenerateCreateTimeSheet_New", sqlConnection))
                            {
                                cmd.CommandTimeout = garreriaMain.SQLCommandTimeout;
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.Add(new SqlParameter("@pr_timesheet_id", ssql) { SqlDbType = SqlDbType.NVarChar });
                                cmd.Parameters.Add(new SqlParameter("@list_pr_organization_id", garreriaMain.UserInfo.ListPrOrganizationID == null ? string.Empty : garreriaMain.UserInfo.ListPrOrganizationID) { SqlDbType = SqlDbType.NVarChar });
                                cmd.Parameters.Add(new SqlParameter("@day_work", Day_Work) { SqlDbType = SqlDbType.DateTime });
                                cmd.Parameters.Add(new SqlParameter("@type", timeKeepingType) { SqlDbType = SqlDbType.NVarChar });
                                cmd.Parameters.Add(new SqlParameter("@user_id", garreriaMain.UserInfo.UserID) { SqlDbType = SqlDbType.NVarChar });
                                cmd.Parameters.Add(new SqlParameter("@local_network", garreriaMain.UserInfo.Local_network) { SqlDbType = SqlDbType.NVarChar });
                                cmd.Parameters.Add(new SqlParameter("@msg", "") { Direction = ParameterDirection.Output, SqlDbType = SqlDbType.NVarChar });
                                cmd.Transaction = tran;
                                try
                                {
                                    var nums = cmd.ExecuteNonQuery();
                                    msg = cmd.Parameters["@msg"].Value.ToString();
                                    // As with the first procedure, a returned message ends the run
                                    // and the uncommitted work is rolled back on dispose.
                                    if (!string.IsNullOrEmpty(msg))
                                    {
                                        msg = MyLib.PortalVI("Tạo TimeSheet: ") + msg;
                                        return false;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    msg = MyLib.PortalVI("Tạo TimeSheet: ") + ex.Message;
                                    return false;
                                }
                            }
                            // Reached only when neither procedure returned a message and the bulk
                            // copy did not throw.
                            tran.Commit();
                            return true;
                        }
                        catch (Exception ex)
                        {
                            // Handles exceptions thrown outside the inner try blocks, such as a
                            // failed bulk copy.
                            tran.Rollback();
                            msg = MyLib.PortalVI("Tạo TimeSheet: ") + ex.Message;
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged under the first procedure's name, whichever step failed.
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("usp_Pr_GenerateTimeSheet_New", ex);
                msg = MyLib.PortalVI("Tạo TimeSheet: ") + ex.Message;
                return false;
            }
        }
    }
}
