/*
 * Recalculates and rewrites salary columns on view rows, keeps a per-column position-type map,
 * sends a table-valued update through a stored procedure, and saves edited salary rows with log
 * history. UpdateEmployeeColumn finds an employee's row by key, works out that employee's block of
 * view rows and hands the range to UpdateColumnIndex. UpdateColumnIndex walks the non-expression
 * temp columns and then the expression temp columns, writing each value through
 * MiroRiaFormulaColumn.SetValue. UpdateData stamps qualifying modified rows, copies them into a
 * log table under one shared GUID, then bulk-copies and runs a stored procedure in one
 * transaction. When history logging is on, it repeats the copy to the history table on a
 * background task.
 */
using System;
using System.Data.SqlClient;

using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New : ObjectBase
    {
        public void UpdateColumnIndex(string column_name, int index_start, int index_end)
        {
            try
            {
                string pos_type = string.Empty;
                short decimal_places = 0;

                // The range is inclusive at both ends: a start of 10 and an end of 12 processes
                // view rows 10, 11 and 12.
                for (int j = index_start; j <= index_end; j++)
                {
                    for (int i = 0; i < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; i++)
                    {
                        // The stored temp name minus its last four characters gives the real
                        // column name; a 10-character entry yields its first 6 characters, and an
                        // entry shorter than four characters makes Substring throw.
                        column_name = ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Substring(0, ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Length - 4);

                        if (column_name.StartsWith(ConstColumn.DEPEND) &&
                            Check_Column_IsImport(column_name)) // Nếu column là column phụ thuộc và là column import thì bỏ qua
                        {
                            continue;
                        }

                        // Decimal places are looked up per column before any row check, so every
                        // write below for this column uses the same rounding.
                        decimal_places = GetDecimalPlaces(column_name);

                        // Rows of inactive employees get no write at all in this loop.
                        if (Convert.ToBoolean(View_DataTable[j][ConstColumn.EMP_ACTIVE])) // Nếu là emp active
                        {
                            // Only rows whose SELECT_DATA equals 1 are recalculated from their
                            // position type; other active rows fall through to rewriting their
                            // current value.
                            if (Convert.ToDecimal(View_DataTable[j][ConstColumn.SELECT_DATA]) == 1)
                            {
                                pos_type = Get_Cal_Pos_Type(column_name);

                                // A non-empty position type other than NONE recalculates the value
                                // with Calculate_Primitive over index_start to index_end - 1 (for
                                // 10..12 that is 10 and 11), and continue skips the plain rewrite
                                // below.
                                if (pos_type != string.Empty && pos_type != Pr_Calculate_Position_Type.NONE)
                                {
                                    MiroRiaFormulaColumn.SetValue(View_DataTable[j].Row, column_name, Calculate_Primitive(pos_type, column_name, index_start, index_end - 1), false, decimal_places); // Tính lại cột để đưa ra kết quả đúng
                                    continue;
                                }
                            }

                            // Active rows that are not selected, or whose column has no usable
                            // position type, get their current value written back with the false
                            // flag.
                            MiroRiaFormulaColumn.SetValue(View_DataTable[j].Row, column_name, View_DataTable[j][column_name], false, decimal_places);
                        }
                    }

                    // Expression columns are handled after the plain ones and written with the
                    // true flag.
                    for (int k = 0; k < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; k++)
                    {
                        column_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString().Substring(0, ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString().Length - 4);

                        if (column_name.StartsWith(ConstColumn.DEPEND) &&
                            Check_Column_IsImport(column_name)) // Nếu column là column phụ thuộc và là column import thì bỏ qua
                        {
                            continue;
                        }

                        decimal_places = GetDecimalPlaces(column_name);

                        if (Convert.ToBoolean(View_DataTable[j][ConstColumn.EMP_ACTIVE])) // Nếu là emp active
                        {
                            if (Convert.ToDecimal(View_DataTable[j][ConstColumn.SELECT_DATA]) == 1)
                            {
                                // The column's live expression is compared with the one kept in
                                // HashList_All_Column_Tmp under the temp name.
                                string primitive_exp = base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()].Expression;
                                string old_exp = this.HashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()].ToString();

                                if (primitive_exp != string.Empty)
                                {
                                    // When the two differ, the kept expression is put back only
                                    // while the temp column is read, so the value written comes
                                    // from that expression; the live expression is then restored,
                                    // leaving the table's formula as it was.
                                    if (primitive_exp != old_exp)
                                    {
                                        base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()].Expression = old_exp;
                                        MiroRiaFormulaColumn.SetValue(View_DataTable[j].Row, column_name, View_DataTable[j][ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()], true, decimal_places);
                                        base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()].Expression = primitive_exp;
                                        continue;
                                    }
                                }

                                // An empty or unchanged expression means the real column's own
                                // value is copied.
                                MiroRiaFormulaColumn.SetValue(View_DataTable[j].Row, column_name, View_DataTable[j][column_name], true, decimal_places);
                                continue;
                            }

                            MiroRiaFormulaColumn.SetValue(View_DataTable[j].Row, column_name, View_DataTable[j][column_name], true, decimal_places);
                        }
                    }

                    // EndEdit runs for every row in the range, including rows of inactive
                    // employees.
                    View_DataTable[j].EndEdit();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Keeps one entry per key: a later call for the same key replaces the earlier value
        /// instead of adding a second one.
        /// </summary>
        public void UpdateColumnPosType(object key, object value)
        {
            // Kiểm tra xem nếu tồn tại trường đó thì cập nhật lại giá trị
            // ngược lại add thêm trường tương ứng.
            if (this.Column_Pos_Type.ContainsKey(key))
            {
                this.Column_Pos_Type[key] = value;
            }
            else
            {
                this.Column_Pos_Type.Add(key, value);
            }
        }

        /// <summary>
        /// Sends the whole tblUpdate as one structured parameter; the encryption flag is switched
        /// on for the call and switched off in finally even on failure, while any exception is only
        /// logged, so callers never see it.
        /// </summary>
        public static void UpdateColumnNumberSend(GARRERIAMain garreriaMain, DataTable tblUpdate)
        {
            try
            {
                garreriaMain.SetConnectionEncryption(true);

                string tsql = "dbo.[IP_PR_UPD_CHECK_NUMBER_SEND_SALARY]";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(tsql);
                dbCommand.CommandType = CommandType.StoredProcedure;
                // As a table-valued parameter, tblUpdate's columns must match, in order, the table
                // type the procedure declares.
                int lp_id = dbCommand.Parameters.Add(
                    new SqlParameter("lp_id", tblUpdate) { SqlDbType = SqlDbType.Structured });

                int result = garreriaMain.DbMain.ExecuteNonQuery(dbCommand);
            }
            catch (Exception e)
            {
                ExceptionManager.SaveLogError("Pr_Employee_Salary_New.UpdateColumnNumberSend", e);
            }
            finally
            {
                garreriaMain.SetConnectionEncryption(false);
            }
        }

        public override void UpdateData()
        {
            // A locked salary or an unmodified one ends the save silently, before any row is
            // stamped.
            if (this.CheckLockSalaly())
            {
                return;
            }

            if (this.CheckIsModifySalary() == false)
            {
                return;
            }

            // Pending edits are ended before the business rules run, so the rules and the row
            // states below see every change.
            this.EndEdit();
            this.CheckBusinessRules();

            // One server timestamp is shared by every row stamped in this save.
            DateTime dtmNow = Functions.GetDateTimeServer(this.GARRERIAMain);

            // One GUID tags every log row of this save; both stored procedures receive it to pick
            // out this batch.
            string logIDGUID = Guid.NewGuid().ToString();

            // top 0 returns no rows, only the table's schema, giving an empty table with matching
            // columns to hold the log rows.
            string tsql = "select top 0 * from " + this.TableName + " WITH (NOLOCK)";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(tsql);
            DataTable tblCloneTable = this.GARRERIAMain.DbMain.LoadDataTable(cmd, this.TableName);

            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Only modified rows with FLAG 0 and CAL_FLAG 0 are saved; setting FLAG to 1 marks
                // the row as taken by this save, and added or deleted rows are not sent here.
                if (dr.RowState == DataRowState.Modified)
                {
                    if (Convert.ToInt16(dr[ConstColumn.FLAG]) == 0)
                    {
                        if (Convert.ToInt16(dr[ConstColumn.CAL_FLAG]) == 0)
                        {
                            dr[ConstColumn.MODIFIEDDATE] = dtmNow;
                            dr[ConstColumn.MODIFIEDUSER] = this.GARRERIAMain.UserInfo.UserID;
                            dr[ConstColumn.MODIFIEDLAN] = this.GARRERIAMain.UserInfo.Local_network;
                            dr[ConstColumn.FLAG] = 1;

                            dr.EndEdit();

                            DataRow logRow = tblCloneTable.NewRow();
                            logRow["LOGID"] = logIDGUID;

                            // Values are copied by column name; log columns the salary table lacks
                            // keep their default, and LOGID is skipped because it was set above.
                            foreach (DataColumn column in tblCloneTable.Columns)
                            {
                                if (column.ColumnName == "LOGID")
                                {
                                    continue;
                                }

                                if (this.DataTable.Columns.Contains(column.ColumnName))
                                {
                                    logRow[column.ColumnName] = dr[column.ColumnName];
                                }
                            }

                            logRow.EndEdit();
                            tblCloneTable.Rows.Add(logRow);
                        }
                    }
                }
            }

            try
            {
                // When no row qualified, nothing is sent to the server.
                if (tblCloneTable.Rows.Count > 0)
                {
                    using (SqlConnection conn = new SqlConnection(this.GARRERIAMain.DbMain.GetConnectionString()))
                    {
                        conn.Open();

                        using (SqlTransaction tran = conn.BeginTransaction())
                        {
                            try
                            {
                                // No column mappings are added here, so SqlBulkCopy matches
                                // columns by ordinal position.
                                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.KeepNulls, tran))
                                {
                                    bulkCopy.BulkCopyTimeout = this.GARRERIAMain.SQLCommandTimeout;
                                    // Rows go to the server in batches of 200, so 450 rows are
                                    // sent as 200, 200 and 50.
                                    bulkCopy.BatchSize = 200;
                                    bulkCopy.DestinationTableName = ConstTable.CLONE_HISTORY_LOG;

                                    bulkCopy.WriteToServer(tblCloneTable);
                                }

                                // The procedure runs inside the same transaction as the bulk copy,
                                // and a non-empty ERROR output is turned into an exception so the
                                // whole save rolls back.
                                tsql = "dbo.[SP_LOG_PR_EMPLOYEE_SALARY_UPD]";
                                using (SqlCommand command = new SqlCommand(tsql, conn))
                                {
                                    command.CommandTimeout = this.GARRERIAMain.SQLCommandTimeout;
                                    command.CommandType = CommandType.StoredProcedure;

                                    command.Parameters.Add(new SqlParameter("LOGID", logIDGUID) { Direction = System.Data.ParameterDirection.Input, SqlDbType = SqlDbType.VarChar, Size = 50 });
                                    command.Parameters.Add(new SqlParameter("USER_ID", this.GARRERIAMain.UserInfo.UserID) { Direction = System.Data.ParameterDirection.Input, SqlDbType = SqlDbType.VarChar, Size = 20 });
                                    command.Parameters.Add(new SqlParameter("COMPUTER_NAME", this.GARRERIAMain.UserInfo.Local_network) { Direction = System.Data.ParameterDirection.Input, SqlDbType = SqlDbType.VarChar, Size = 30 });
                                    command.Parameters.Add(new SqlParameter("ERROR", string.Empty) { Direction = System.Data.ParameterDirection.Output, Size = 1000 });

                                    command.Transaction = tran;

                                    try
                                    {
                                        int result = command.ExecuteNonQuery();

                                        string error = command.Parameters["ERROR"].Value.ToString();

                                        if (error != string.Empty)
                                        {
                                            throw new Exception(string.Format("SP_LOG_PR_EMPLOYEE_SALARY_UPD {0}", error));
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        throw e;
                                    }
                                }

                                // AcceptChanges runs only after the commit, turning saved rows
                                // back to Unchanged so the next save does not send them again.
                                tran.Commit();

                                this.DataSet.AcceptChanges();
                            }
                            catch (Exception e)
                            {
                                // The exception is rethrown to the outer catch, which clears FLAG
                                // on the rows.
                                tran.Rollback();

                                throw e;
                            }
                        }
                    }

                    // The history copy runs on a task that is never awaited, so UpdateData returns
                    // before it ends and failures inside it never reach the caller.
                    if (this.GARRERIAMain.IsSaveLogData)
                    {
                        System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Run(async () =>
                        {
                            using (SqlConnection conn = new SqlConnection(this.GARRERIAMain.DbMain.GetConnectionString()))
                            {
                                await conn.OpenAsync();

                                using (SqlTransaction tran = conn.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.KeepNulls, tran))
                                        {
                                            bulkCopy.BulkCopyTimeout = this.GARRERIAMain.SQLCommandTimeout;
                                            bulkCopy.BatchSize = 200;
                                            bulkCopy.DestinationTableName = ConstTable.HISTORY_LOG;

                                            foreach (DataColumn column in tblCloneTable.Columns)
                                            {
                                                // Unlike the first copy, columns here are mapped by
                                                // name.
                                                bulkCopy.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                                            }

                                            await bulkCopy.WriteToServerAsync(tblCloneTable);
                                        }

                                        tsql = "dbo.[SP_HISTORY_LOG_PR_EMPLOYEE_SALARY_INS]";
                                        SqlCommand command = new SqlCommand(tsql, conn);
                                        command.CommandTimeout = this.GARRERIAMain.SQLCommandTimeout;
                                        command.CommandType = CommandType.StoredProcedure;

                                        command.Parameters.Add(new SqlParameter("LOGID", logIDGUID) { Direction = System.Data.ParameterDirection.Input, SqlDbType = SqlDbType.VarChar, Size = 50 });
                                        command.Parameters.Add(new SqlParameter("USER_ID", this.GARRERIAMain.UserInfo.UserID) { Direction = System.Data.ParameterDirection.Input, SqlDbType = SqlDbType.VarChar, Size = 20 });
                                        command.Parameters.Add(new SqlParameter("COMPUTER_NAME", this.GARRERIAMain.UserInfo.Local_network) { Direction = System.Data.ParameterDirection.Input, SqlDbType = SqlDbType.VarChar, Size = 30 });
                                        command.Parameters.Add(new SqlParameter("ERROR", string.Empty) { Direction = System.Data.ParameterDirection.Output, Size = 1000 });

                                        command.Transaction = tran;

                                        int result = command.ExecuteNonQuery();

                                        string error = command.Parameters["ERROR"].Value.ToString();

                                        if (error != string.Empty)
                                        {
                                            throw new Exception(string.Format("SP_HISTORY_LOG_PR_EMPLOYEE_SALARY_INS {0}", error));
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // An error rolls the history transaction back and is not
                                        // rethrown.
                                        tran.Rollback();
                                    }
                                    finally
                                    {
                                        // The log table is disposed after the history attempt,
                                        // whether the attempt succeeded or failed.
                                        tblCloneTable.Dispose();
                                    }

                                    tran.Commit();
                                }

                                conn.Close();
                            }
                        });
                    }
                }
            }
            catch (Exception e)
            {
                // Rows are still Modified here because AcceptChanges was not reached, so clearing
                // FLAG lets them qualify again on the next save; the error is then logged and
                // rethrown.
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    if (dr.RowState == DataRowState.Modified)
                    {
                        dr[ConstColumn.FLAG] = 0;
                        dr.EndEdit();
                    }
                }

                ExceptionManager.SaveLogError("Pr_Employee_Salary_New.UpdateData", e);

                throw e;
            }
        }

        /// <summary>
        /// Set giá trị cột cho các dòng theo employee_id
        /// </summary>
        /// <param name="employee_id"></param>
        /// <param name="type_colum"></param>
        /// <param name="column_name"></param>
        public void UpdateEmployeeColumn(string employee_id, string column_name, string type_colum)
        {
            try
            {
                int index_start = 0;
                int index_end = 0;

                DataRowCollection dataRows = base.DataSet.Tables[PR.TableName.PR_EMPLOYEE_SALARY].Rows;

                Object[] keyValues = new Object[1];
                keyValues[0] = employee_id;

                // Find searches by the table's primary key and returns null when no row matches,
                // in which case nothing is updated.
                DataRow dr = dataRows.Find(keyValues);

                if (dr != null)
                {
                    index_start = Convert.ToInt32(dr[AliasName.INDEX_VIEW]);
                    // The employee's block starts at INDEX_VIEW and spans TOTAL_ROW_EMP rows: an
                    // INDEX_VIEW of 10 and a TOTAL_ROW_EMP of 3 give 10 to 12.
                    index_end = Convert.ToInt32(dr[AliasName.INDEX_VIEW]) + Convert.ToInt32(dr[ConstColumn.TOTAL_ROW_EMP]) - 1;

                    this.UpdateColumnIndex(column_name, index_start, index_end);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
