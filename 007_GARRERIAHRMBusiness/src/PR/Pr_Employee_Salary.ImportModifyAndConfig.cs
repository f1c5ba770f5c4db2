/*
 * Merges spreadsheet rows into the Pr_Employee_Salary table, loads the salary configuration that
 * maps salary part kinds to calculation position types, and deletes salary rows between Day_Start
 * and Day_End. ImportData either updates existing rows found by template key columns or adds new
 * rows, and then deletes the consumed sheet rows from excelData. LoadDataConfig refills
 * Column_Pos_Type, which Get_Cal_Pos_Type reads from later. DeleteInDataWithCondition runs a
 * stored procedure, inside a transaction when data logging and multi-site are both on, and then
 * reloads the table.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Global;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using DevExpress.Utils.Extensions;
using System.Web;
using DevExpress.XtraPrinting.NativeBricks;

namespace GARRERIA.HRMBusiness.PR
{
	public partial class Pr_Employee_Salary : ObjectBase
	{
        /// <summary>
        /// Imports the valid rows of excelData in one of two modes. With is_modify set, rows are
        /// matched to existing rows by the template's key columns. Otherwise new rows are added,
        /// using the id to skip rows that already exist. Each imported sheet row is deleted from
        /// excelData, so only rows that were not imported stay for the caller. The table's primary
        /// key is swapped for the lookup and set back afterwards.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            try
            {
                if (is_modify)
                {
                    // Keeps the current key so it can be put back, because Rows.Find below only
                    // searches on whatever PrimaryKey is set.
                    DataColumn[] primaryColumn = this.DataTable.PrimaryKey;

                    object[] keyValues;
                    string[] keyExcelColumns;
                    string keyColumns;

                    // keyValues is sized to match the returned key columns and is refilled for
                    // each sheet row, so each slot lines up with keyExcelColumns at the same
                    // index.
                    DataColumn[] primaryKeys = GetKeyDmTemplateDetail(dm_template_detail, out keyValues, out keyExcelColumns, out keyColumns);

                    this.DataTable.PrimaryKey = primaryKeys;

                    List<DataRow> dr_Delete = new List<DataRow>();

                    foreach (DataRow row in excelData.Rows)
                    {
                        // Rows that IsValidExcelData rejects are skipped and left in excelData.
                        if (!IsValidExcelData(row, dm_template_detail))
                            continue;

                        for (int i = 0; i < keyExcelColumns.Length; i++)
                        {
                            // A key column that is absent from the sheet ends the whole import at
                            // once. Rows already changed stay changed and earlier rows are not
                            // deleted from excelData.
                            if (excelData.Columns.IndexOf(keyExcelColumns[i]) < 0)
                            {
                                this.DataTable.PrimaryKey = primaryColumn;
                                return;
                            }

                            keyValues[i] = row[keyExcelColumns[i]];
                        }

                        // A sheet row with no matching table row is left untouched in excelData,
                        // so it stays visible as not imported.
                        DataRow matchedRow = this.DataTable.Rows.Find(keyValues);

                        if (matchedRow != null)
                        {
                            // Only columns that exist in both tables are copied. Key columns are
                            // skipped, so the match itself is never rewritten.
                            foreach (DataColumn column in excelData.Columns)
                            {
                                if (this.DataTable.Columns.IndexOf(column.ColumnName) < 0) continue;
                                if (Functions.InList(column.ColumnName, keyColumns)) continue;

                                // Null or DBNull cells are skipped rather than written, so an
                                // empty cell keeps the stored value. String values are trimmed, so
                                // " 500 " becomes "500".
                                if (row[column.ColumnName] != null)
                                {
                                    if (row[column.ColumnName] != DBNull.Value)
                                    {
                                        if (this.DataTable.Columns[column.ColumnName].DataType == Type.GetType("System.String"))
                                        {
                                            matchedRow[column.ColumnName] = row[column.ColumnName].ToString().Trim();
                                        }
                                        else
                                        {
                                            matchedRow[column.ColumnName] = row[column.ColumnName];
                                        }
                                    }
                                }
                            }

                            // The matched row's status is set to STATE_STATUS.INSERT, the same
                            // status the add branch gives new rows.
                            matchedRow["status"] = STATE_STATUS.INSERT;
                            matchedRow.EndEdit();

                            dr_Delete.Add(row);
                        }
                    }

                    // Deletion waits until the loop has finished, because deleting inside the
                    // foreach could change the Rows collection while it is being enumerated.
                    foreach (DataRow row in dr_Delete)
                    {
                        row.Delete();
                    }

                    // AcceptChanges removes the deleted rows from excelData for good.
                    excelData.AcceptChanges();

                    this.DataTable.PrimaryKey = primaryColumn;
                }
                else
                {
                    DataColumn[] primaryColumn = this.DataTable.PrimaryKey;

                    // In add mode, lookups use IdField alone, no matter which key the table had
                    // before.
                    this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[this.IdField] };

                    List<DataRow> dr_Delete = new List<DataRow>();

                    foreach (DataRow row in excelData.Rows)
                    {
                        if (!IsValidExcelData(row, dm_template_detail)) continue;

                        if (excelData.Columns.IndexOf(this.IdField) >= 0)
                        {
                            // For CHAR ids the sheet value is upper-cased and trimmed before the
                            // lookup, so " ab1" matches a stored "AB1". A match means the row
                            // already exists, so it is skipped and left in excelData.
                            if (this.DataTable.Rows.Find(this.IdFieldType == IdFieldDataType.CHAR ? (object)row[this.IdField].ToString().ToUpper().Trim() : row[this.IdField]) == null)
                            {
                                // The new row comes from AddNew and is filled only from columns
                                // that exist in both tables. Empty cells leave the defaults from
                                // AddNew in place.
                                DataRow newRow = this.AddNew();

                                foreach (DataColumn column in excelData.Columns)
                                {
                                    if (this.DataTable.Columns.IndexOf(column.ColumnName) < 0)
                                        continue;

                                    if (row[column.ColumnName] != null)
                                    {
                                        if (row[column.ColumnName] != DBNull.Value)
                                        {
                                            if (this.DataTable.Columns[column.ColumnName].DataType == System.Type.GetType("System.String"))
                                            {
                                                newRow[column.ColumnName] = row[column.ColumnName].ToString().Trim();
                                            }
                                            else
                                            {
                                                newRow[column.ColumnName] = row[column.ColumnName];
                                            }
                                        }
                                    }
                                }

                                // CHAR ids are upper-cased and trimmed after copying, so " ab1 "
                                // is stored as "AB1", as in the duplicate check above.
                                if (this.IdFieldType == IdFieldDataType.CHAR)
                                {
                                    newRow[this.IdField] = newRow[this.IdField].ToString().ToUpper().Trim();
                                }

                                newRow["status"] = STATE_STATUS.INSERT;
                                newRow.EndEdit();

                                dr_Delete.Add(row);
                            }
                        }
                        else
                        {
                            // Without an id column no duplicate check is possible, so every valid
                            // row is added.
                            DataRow newRow = this.AddNew();

                            foreach (DataColumn column in excelData.Columns)
                            {
                                if (this.DataTable.Columns.IndexOf(column.ColumnName) < 0) continue;

                                if (row[column.ColumnName] != null)
                                {
                                    if (row[column.ColumnName] != DBNull.Value)
                                    {
                                        if (this.DataTable.Columns[column.ColumnName].DataType == System.Type.GetType("System.String"))
                                        {
                                            newRow[column.ColumnName] = row[column.ColumnName].ToString().Trim();
                                        }
                                        else
                                        {
                                            newRow[column.ColumnName] = row[column.ColumnName];
                                        }
                                    }
                                }
                            }

                            newRow["status"] = STATE_STATUS.INSERT;
                            newRow.EndEdit();

                            dr_Delete.Add(row);
                        }
                    }

                    foreach (DataRow row in dr_Delete)
                    {
                        row.Delete();
                    }

                    excelData.AcceptChanges();

                    this.DataTable.PrimaryKey = primaryColumn;
                }
                // Runs after either mode, once excelData has been cleaned up and the key has been
                // put back.
                UpdateAllColumn(true);
            }
            catch (Exception pErr)
            {
                throw pErr;
            }
        }
        /// <summary>
        /// Stores _name_form, then either creates the configuration object or refreshes it and
        /// rebuilds Column_Pos_Type from its rows. Column_Pos_Type is rebuilt only on the refresh
        /// path.
        /// </summary>
        public void LoadDataConfig(string _name_form)
        {
            c7cf66d81fa2ed8227f4f28985b6bbcf7 = _name_form;
            if (mPr_Employee_Salary_Config == null)
            {
                mPr_Employee_Salary_Config = new Pr_Employee_Salary_Config(this.GARRERIAMain, true);

            }
            else
            {
                // Filters are copied over before LoadData, and FormName and Timekeeping_type are
                // upper-cased first.
                mPr_Employee_Salary_Config.Day_Start = Day_Start;
                mPr_Employee_Salary_Config.FormName = c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper();
                mPr_Employee_Salary_Config.Timekeeping_type = TypeData.ToUpper();
                mPr_Employee_Salary_Config.LoadData();
                // A new Hashtable replaces the old mapping, so entries from an earlier load do not
                // carry over.
                Column_Pos_Type = new Hashtable();
                foreach (DataRow item in mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    // Rows that are deleted, have an empty clientName or have
                    // Pr_Calculate_Position_Type.NONE are left out. Get_Cal_Pos_Type then returns
                    // an empty string for those salary part kinds.
                    if (item.RowState != DataRowState.Deleted)
                    {
                        if (!string.IsNullOrEmpty(item["clientName"].ToString()))
                        {
                            if (item["clientName"].ToString() != Pr_Calculate_Position_Type.NONE)
                            {
                                // Keyed by salaryPartKind. If two rows share a kind, the later
                                // row's clientName wins.
                                UpdateColumnPosType(item["salaryPartKind"].ToString(), item["clientName"].ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts the key or overwrites its value, so repeated keys never throw the duplicate-key
        /// error of Hashtable.Add.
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
        /// Same insert-or-overwrite rule as UpdateColumnPosType, applied to
        /// hashList_All_Column_Tmp.
        /// </summary>
        public void UpdateColumnTmp_Index(object key, object value)
        {
            if (this.hashList_All_Column_Tmp.ContainsKey(key))
            {
                this.hashList_All_Column_Tmp[key] = value;
            }
            else
            {
                this.hashList_All_Column_Tmp.Add(key, value);
            }
        }
        /// <summary>
        /// Returns the stored position type for a salary part kind, or an empty string if the kind
        /// has no entry.
        /// </summary>
        public string Get_Cal_Pos_Type(string column_name)
        {
            if (Column_Pos_Type.ContainsKey(column_name))
            {
                return Column_Pos_Type[column_name].ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Xóa dữ liệu trong dataTable và trong database theo điều kiện
        /// </summary>
        public void DeleteInDataWithCondition()
        {
            DbTransaction mTrans = null;
            try
            {
                string pStripMasSPName = "SP_Pr_Employee_Salary_DeleteWithCondition";
                // The command text is the procedure name followed by the two parameter names built
                // by BuildParameterName. The matching values are bound as Date parameters from
                // Day_Start and Day_End.
                string pStripSPName = pStripMasSPName + this.GARRERIAMain.BuildParameterName("@day_Start") + ", " + this.GARRERIAMain.BuildParameterName("@day_End");
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(pStripSPName);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@day_Start", DbType.Date, Day_Start);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@day_End", DbType.Date, Day_End);


                // A transaction is used only when IsDataLog and IsMultiSite are both true. Every
                // other case runs the command directly below.
                if (IsDataLog == true)
                {
                    if (GARRERIAMain.IsMultiSite)
                    {
                        using (DbConnection dbconnection = GARRERIAMain.DbMain.CreateConnection())
                        {
                            if (GARRERIAMain.DbMain.WorkingMode == DbMain.WorkingModeOptions.NetWork)
                            {
                                // To prevent error when execute DbCommand, open connection before execution.
                                dbconnection.Open();
                                // In network mode the transaction is opened on the new connection,
                                // using ReadCommitted when the system setting asks for it. In the
                                // other mode an online transaction is started through DbMain
                                // instead, and mTrans stays null.
                                if (GARRERIAMain.SystemVars.RowIsolationLevelReadCommitted)
                                    mTrans = dbconnection.BeginTransaction(IsolationLevel.ReadCommitted);
                                else
                                    mTrans = dbconnection.BeginTransaction();
                            }
                            else
                            {
                                GARRERIAMain.DbMain.BeginTransactionOnline();
                            }

                            // mTrans is passed whatever the mode, so it is null in online mode.
                            Int32 pRes = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand, mTrans);

                            if (GARRERIAMain.DbMain.WorkingMode == DbMain.WorkingModeOptions.NetWork)
                                mTrans.Commit();
                            else
                                GARRERIAMain.DbMain.CommitTransactionOnline();

                            // The table is reloaded after the delete so the in-memory rows match
                            // the database.
                            LoadData();
                            return;
                        }
                    }
                }
                // Runs without a transaction, and the table is then reloaded in the same way.
                Int32 pResult = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);

                LoadData();
                return;
            }
            catch (Exception pErr)
            {
                // The rollback sits in its own try with an empty catch, so a failed rollback does
                // not replace the original error.
                try
                {
                    mTrans.Rollback();
                }
                catch (Exception)
                {
                }
                // The original error is passed to the exception manager with the table and id
                // details. The bare throw then rethrows it with its stack trace kept.
                GARRERIAMain.ExceptionManager.HandlingDbException(pErr, this.DataTable, this.TableNameOrig, this.IdField);

                throw;
            }
        }

    }
}
