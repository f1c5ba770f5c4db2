/*
 * Maintains the salary grid data for Pr_Employee_Salary_V1 in four ways. It groups consecutive
 * view rows by employee into the DataSet table named "Table", and it copies rounded values from
 * the "dt0."-prefixed temporary columns into the columns named without that prefix. It also keeps
 * two key/value lookups of per-column settings, and it sends data to two stored procedures.
 * UpdateColumnIndex reads Emp_is_has_balancefor and Number_Send on each row, and it reads the
 * expressions stored through UpdateColumnTmp_Index, so each expression column needs an entry there
 * before it runs. Every value it actually changes also sets Is_Editting to 1 on that row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System.Data.SqlClient;
using GARRERIA.Tools;
using Microsoft.VisualBasic.CompilerServices;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1 : ObjectBase
    {
        /// <summary>
        /// Rebuilds "Table" with one row per run of consecutive View_DataTable rows sharing an
        /// Emp_id, holding the employee, the 1-based row where the run starts (Error_Position) and
        /// a count in Number_Send. Runs are found by order alone, so an employee appearing in two
        /// separate blocks yields two rows. Example: Emp_id sequence A, A, B, B, C is traced
        /// through the branches below as (A, 1, 2), (B, 3, 3), (C, 5, 2).
        /// </summary>
        private void CreateTableNumberSend()
        {
            // State of the run being scanned: its start position, its count, its employee and the
            // output row being built.
            int rowPosition = 0;
            int runStart = 0;
            int runCount = 0;
            string runEmpId = string.Empty;
            DataRow runRow = null;
            if (base.DataSet.Tables["Table"] != null)
            {
                // Clearing drops earlier rows but keeps the columns, so each call starts fresh;
                // with an empty view the loop never runs and the table stays empty.
                base.DataSet.Tables["Table"].Clear();
            }
            int i = 0;
            while (i < this.View_DataTable.Count)
            {
                // rowPosition is the 1-based position of the current row in the view.
                rowPosition += 1;
                // An empty runEmpId marks the first row. Its count starts at 0, while later runs start
                // at 1.
                if (Operators.ConditionalCompareObjectEqual(runEmpId, string.Empty, false))
                {
                    runEmpId = this.View_DataTable[i]["Emp_id"].ToString();
                    runStart = rowPosition;
                    runCount = 0;
                }
                else if (Operators.ConditionalCompareObjectNotEqual(runEmpId, this.View_DataTable[i]["Emp_id"].ToString(), false))
                {
                    // A new employee closes the current run. The first run's count started at 0,
                    // so a value of 0 becomes 1 and any other value is incremented; after A, A the
                    // count is 1 and is written as 2.
                    if (runCount < 1)
                    {
                        runCount = 1;
                    }
                    else
                    {
                        runCount++;
                    }
                    runRow = base.DataSet.Tables["Table"].NewRow();
                    runRow["Emp_id"] = runEmpId;
                    runRow["Error_Position"] = runStart;
                    runRow["Number_Send"] = runCount;
                    runRow.EndEdit();
                    base.DataSet.Tables["Table"].Rows.Add(runRow);
                    // The current row opens the next run with count 1, so a later change adds one
                    // more before writing, as B, B giving 3 in the example.
                    runEmpId = this.View_DataTable[i]["Emp_id"].ToString();
                    runStart = rowPosition;
                    runCount = 1;
                }
                else
                {
                    // Same employee as the previous row, so the run just grows.
                    runCount++;
                }
                // The final run has no later employee change to flush it, so it is written here.
                // Its count is stored plus one, or as 2 when still 0, which only happens when the
                // view holds a single row.
                if (i == this.View_DataTable.Count - 1)
                {
                    runRow = base.DataSet.Tables["Table"].NewRow();
                    runRow["Emp_id"] = runEmpId;
                    runRow["Error_Position"] = runStart;
                    if (runCount < 1)
                    {
                        runRow["Number_Send"] = 2;
                    }
                    else
                    {
                        runRow["Number_Send"] = runCount + 1;
                    }
                    runRow.EndEdit();
                    base.DataSet.Tables["Table"].Rows.Add(runRow);
                }
                i++;
            }
        }

        /// <summary>
        /// For each view row from index_start to index_end inclusive, copies the rounded value of
        /// every "dt0." temporary column into its target column. A value is written only when the
        /// rounded current value differs. Result columns for which Check_Column_IsImport returns
        /// true are skipped in both passes. Exceptions are rethrown to the caller.
        /// </summary>
        public void UpdateColumnIndex(string column_name, int index_start, int index_end)
        {
            decimal roundedValue = default;
            try
            {
                string calPosType = string.Empty;
                short decimalPlaces = 0;
                roundedValue = decimal.Zero;

                var loopTo = index_end;
                for (int j = index_start; j <= loopTo; j++)
                {
                    for (int i = 0; i < this.ARR_COLUMN_TMP_NOT_EXPRESSION.Count; i++)
                    {
                        // Drops the first four characters, the length of "dt0.", so "dt0.Salary"
                        // gives "Salary"; the full prefixed name is still used to read the source
                        // value.
                        column_name = this.ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Substring("dt0.".Length, this.ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Length - "dt0.".Length);

                        if (column_name.StartsWith("Result") && this.Check_Column_IsImport(column_name))
                        {
                            continue;
                        }
                        // The same decimal places round both the source and the current target
                        // value, so differences below that precision leave the row unchanged and
                        // unflagged.
                        decimalPlaces = this.GetDecimalPlaces(column_name, true);
                        roundedValue = this.MathRoundDecimal(Convert.ToDecimal(this.View_DataTable[j][this.ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString()]), decimalPlaces);

                        // For rows flagged Emp_is_has_balancefor whose Number_Send equals 1, the
                        // value comes from Calculate_Position_Value over index_start to index_end
                        // - 1 instead of the temporary column. For such rows, a column with an
                        // empty or NONE position type is skipped and keeps its value.
                        if (Convert.ToBoolean(this.View_DataTable[j]["Emp_is_has_balancefor"]))
                        {
                            if (Convert.ToDecimal(this.View_DataTable[j]["Number_Send"]) == decimal.One)
                            {
                                calPosType = this.Get_Cal_Pos_Type(column_name);
                                if (Operators.ConditionalCompareObjectEqual(calPosType, string.Empty, false) || Operators.ConditionalCompareObjectEqual(calPosType, Pr_Calculate_Position_Type.NONE, false))
                                {
                                    continue;
                                }
                                roundedValue = this.MathRoundDecimal(Convert.ToDecimal(this.Calculate_Position_Value(calPosType, column_name, index_start, index_end - 1)), decimalPlaces);
                                if (this.MathRoundDecimal(Convert.ToDecimal(this.View_DataTable[j][column_name]), decimalPlaces) != roundedValue)
                                {
                                    this.View_DataTable[j][column_name] = roundedValue;
                                    this.View_DataTable[j]["Is_Editting"] = 1;
                                }
                                continue;
                            }
                        }
                        if (this.MathRoundDecimal(Convert.ToDecimal(this.View_DataTable[j][column_name]), decimalPlaces) != roundedValue)
                        {
                            this.View_DataTable[j][column_name] = roundedValue;
                            this.View_DataTable[j]["Is_Editting"] = 1;
                        }
                    }
                    // Second pass, over the expression columns, with the same skip rule, rounding
                    // and edit flag.
                    for (int i2 = 0; i2 < this.ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; i2++)
                    {
                        column_name = this.ARR_COLUMN_TMP_EXPRESSION_INDEX[i2].ToString().Substring("dt0.".Length, this.ARR_COLUMN_TMP_EXPRESSION_INDEX[i2].ToString().Length - "dt0.".Length);

                        if (!column_name.StartsWith("Result") || !this.Check_Column_IsImport(column_name))
                        {
                            decimalPlaces = this.GetDecimalPlaces(column_name, true);
                            roundedValue = this.MathRoundDecimal(Convert.ToDecimal(this.View_DataTable[j][this.ARR_COLUMN_TMP_EXPRESSION_INDEX[i2].ToString()]), decimalPlaces);
                            if (Convert.ToBoolean(this.View_DataTable[j]["Emp_is_has_balancefor"]))
                            {
                                if (Convert.ToDecimal(this.View_DataTable[j]["Number_Send"]) == decimal.One)
                                {
                                    // For balance rows with Number_Send 1, the column's current
                                    // expression is compared with the one kept in
                                    // HashList_All_Column_Tmp under the prefixed name.
                                    string columnExpression = base.DataTable.Columns[this.ARR_COLUMN_TMP_EXPRESSION_INDEX[i2].ToString()].Expression;
                                    string storedExpression = this.HashList_All_Column_Tmp[this.ARR_COLUMN_TMP_EXPRESSION_INDEX[i2].ToString()].ToString();
                                    if (Operators.ConditionalCompareObjectNotEqual(columnExpression, string.Empty, false))
                                    {
                                        // When the current expression is non-empty and differs,
                                        // the stored expression is applied, the value is read
                                        // under it and copied to the target, and then the current
                                        // expression is put back. This leaves the column's
                                        // expression as it was before the call.
                                        if (Operators.ConditionalCompareObjectNotEqual(columnExpression, storedExpression, false))
                                        {
                                            base.DataTable.Columns[this.ARR_COLUMN_TMP_EXPRESSION_INDEX[i2].ToString()].Expression = storedExpression;
                                            roundedValue = this.MathRoundDecimal(Convert.ToDecimal(this.View_DataTable[j][this.ARR_COLUMN_TMP_EXPRESSION_INDEX[i2].ToString()]), decimalPlaces);
                                            if (this.MathRoundDecimal(Convert.ToDecimal(this.View_DataTable[j][column_name]), decimalPlaces) != roundedValue)
                                            {
                                                this.View_DataTable[j][column_name] = roundedValue;
                                                this.View_DataTable[j]["Is_Editting"] = 1;
                                            }
                                            base.DataTable.Columns[this.ARR_COLUMN_TMP_EXPRESSION_INDEX[i2].ToString()].Expression = columnExpression;
                                            continue;
                                        }
                                    }
                                    // An empty or identical expression means the value already
                                    // read from the column is used as is.
                                    if (this.MathRoundDecimal(Convert.ToDecimal(this.View_DataTable[j][column_name]), decimalPlaces) != roundedValue)
                                    {
                                        this.View_DataTable[j][column_name] = roundedValue;
                                        this.View_DataTable[j]["Is_Editting"] = 1;
                                    }
                                    continue;
                                }
                            }
                            if (this.MathRoundDecimal(Convert.ToDecimal(this.View_DataTable[j][column_name]), decimalPlaces) != roundedValue)
                            {
                                this.View_DataTable[j][column_name] = roundedValue;
                                this.View_DataTable[j]["Is_Editting"] = 1;
                            }
                        }
                    }
                    // Closes the row's edit only after both passes have processed all of its
                    // columns.
                    this.View_DataTable[j].EndEdit();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets the entry for key in Column_Pos_Type, replacing an existing value where Add alone
        /// would throw on a duplicate key.
        /// </summary>
        public void UpdateColumnPosType(object key, object value)
        {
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
        /// Same upsert for HashList_All_Column_Tmp, whose values UpdateColumnIndex reads as the
        /// stored expression of each expression column, keyed with the "dt0." prefix.
        /// </summary>
        public void UpdateColumnTmp_Index(object key, object value)
        {
            if (this.HashList_All_Column_Tmp.ContainsKey(key))
            {
                this.HashList_All_Column_Tmp[key] = value;
            }
            else
            {
                this.HashList_All_Column_Tmp.Add(key, value);
            }
        }

        /// <summary>
        /// Sends tblUpdate in one call to FTP_UpdateColumnNumberSend as a table-valued parameter,
        /// so its columns must match the table type the procedure declares. Failures are logged
        /// through ExceptionManager and not rethrown, so callers get no sign that the update
        /// failed.
        /// </summary>
        public static void UpdateColumnNumberSend(GARRERIAMain garreriaMain, DataTable tblUpdate)
        {
            try
            {
                // Encryption is switched off for this call, and the finally block switches it back
                // on whether the call succeeds or throws.
                garreriaMain.SetConnectionEncryption(false);
                string sqlCommand = "FTP_UpdateColumnNumberSend";
                DbCommand sqlStringCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
                // The command is built as a string command, so its type is changed for the name to
                // run as a procedure.
                sqlStringCommand.CommandType = CommandType.StoredProcedure;
                sqlStringCommand.Parameters.Add(new SqlParameter("@tblUpdate", tblUpdate)
                {
                    SqlDbType = SqlDbType.Structured
                });
                garreriaMain.DbMain.ExecuteNonQuery(sqlStringCommand);
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("[FTP_UpdateColumnNumberSend]", ex);
            }
            finally
            {
                garreriaMain.SetConnectionEncryption(true);
            }
        }

        /// <summary>
        /// Saves one grid column's display settings through FTP_Update_ColumnToConfig, matched by
        /// form name and column name. Booleans are sent as 1 or 0, and a null form name, column
        /// name or summary format is sent as an empty string. Any exception is discarded, so a
        /// failed save goes unnoticed by the caller.
        /// </summary>
        public void UpdateConfig(string FormName, string grid_name, string column_name, bool enabled, bool visible, int width, int visibleindex, int require, bool filtered, bool fixcolumn, bool is_sum, string sumtype, string formatsum)
        {
            try
            {
                DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand("FTP_Update_ColumnToConfig");
                sqlStringCommand.CommandType = CommandType.StoredProcedure;
                sqlStringCommand.Parameters.Add(new SqlParameter("@ColumnEnable", enabled ? 1 : 0));
                sqlStringCommand.Parameters.Add(new SqlParameter("@ColumnVisible", visible ? 1 : 0));
                sqlStringCommand.Parameters.Add(new SqlParameter("@ColumnWidth", width));
                sqlStringCommand.Parameters.Add(new SqlParameter("@ColumnVisibleIndex", visibleindex));
                sqlStringCommand.Parameters.Add(new SqlParameter("@ColumnRequire", require));
                sqlStringCommand.Parameters.Add(new SqlParameter("@ColumnFiltered", filtered ? 1 : 0));
                sqlStringCommand.Parameters.Add(new SqlParameter("@ColumnFixed", fixcolumn ? 1 : 0));
                sqlStringCommand.Parameters.Add(new SqlParameter("@IsSum", is_sum ? 1 : 0));
                sqlStringCommand.Parameters.Add(new SqlParameter("@SumType", sumtype));
                sqlStringCommand.Parameters.Add(new SqlParameter("@SummaryFormat", formatsum ?? string.Empty));
                sqlStringCommand.Parameters.Add(new SqlParameter("@objectName", FormName ?? string.Empty));
                sqlStringCommand.Parameters.Add(new SqlParameter("@ColumnName", column_name ?? string.Empty));
                base.GARRERIAMain.DbMain.ExecuteNonQuery(sqlStringCommand);
            }
            catch (Exception)
            {
            }
        }
    }
}
