/*
 * Loads one table of employee salary rows, keyed by employee, duty and work-day range, with the
 * lookup tables it needs, and saves edits back. LoadEmptyData fills the main table and a sorted
 * view, then calls LoadOtherDm, which adds each lookup only when the DataSet lacks it; RefreshDm
 * reloads lookups without that check. UpdateData first checks the period lock, then either stamps
 * deleted IDs and bulk-copies flagged rows in one SQL Server transaction (WorkingMode 0) or hands
 * the table to generated insert, update and delete commands.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        public override void LoadEmptyData()
        {
            // Only rows with IsDeleted=0 are loaded; the four-column key below rejects any added
            // row that repeats EmployeeID, DutyID, Day_Work_From and Day_Work_To together.
            string sql = "Select * From " + TableName + " Where IsDeleted=0";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[] {
                DataTable.Columns["EmployeeID"],
                DataTable.Columns["DutyID"],
                DataTable.Columns["Day_Work_From"],
                DataTable.Columns["Day_Work_To"] };
            // Pr_Employee_Setting is built empty in memory, not read from the database, and only
            // once per DataSet; its EmployeeID key allows one settings row per employee.
            if (DataSet.Tables["Pr_Employee_Setting"] == null)
            {
                DataTable table = new DataTable("Pr_Employee_Setting");
                DataColumn column = table.Columns.Add("EmployeeID", System.Type.GetType("System.String"));
                DataColumn column1 = table.Columns.Add("ConfigValue", System.Type.GetType("System.Int32"));
                DataColumn column2 = table.Columns.Add("ConfigValue2", System.Type.GetType("System.Int32"));
                DataSet.Tables.Add(table);
                DataSet.Tables["Pr_Employee_Setting"].PrimaryKey = new DataColumn[] { DataSet.Tables["Pr_Employee_Setting"].Columns["EmployeeID"] };
            }
            View_DataTable = DataTable.DefaultView;
            // The loaded table must have a Day_Work column, or setting Sort throws.
            View_DataTable.Sort = "Day_Work";
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet, and edits
                // here then leave the shared organization table untouched.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("Hr_Title_Catalog") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Title_Catalog", "1", "1=1");
            }
            if (DataSet.Tables.IndexOf("dmltk_tg_cong") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dmltk_tg_cong", "1", "1=1");
            }
            if (DataSet.Tables.IndexOf("Pr_Attendance_Job") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Attendance_Job", "1", "1=1");
                DataTable table = DataSet.Tables["Pr_Attendance_Job"];
                // The key here is EmployeeID with AttendanceJobID. RefreshDm sets
                // the same key.
                table.PrimaryKey = new DataColumn[] { DataSet.Tables["Pr_Attendance_Job"].Columns["EmployeeID"], DataSet.Tables["Pr_Attendance_Job"].Columns["AttendanceJobID"] };
            }
        }

		/// <summary>
		/// Reloads organizations, titles and attendance jobs whether or not they are already
		/// present; dmltk_tg_cong is not reloaded here.
		/// </summary>
		public override void RefreshDm()
		{
            if (GARRERIAMain.IsMultiOrganization)
            {
                // With several organizations, GetOrganizationFilter limits which organization rows
                // are loaded.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Organization", "1", GetOrganizationFilter());
            }
            else{
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Organization", "1", "1=1");
            }
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Title_Catalog", "1", "1=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Attendance_Job", "1", "1=1");
			DataTable table = DataSet.Tables["Pr_Attendance_Job"];
			table.PrimaryKey = new DataColumn[] { DataSet.Tables["Pr_Attendance_Job"].Columns["EmployeeID"], DataSet.Tables["Pr_Attendance_Job"].Columns["AttendanceJobID"] };
		}

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void UpdateData()
        {
            // When the period starting at Day_Start is locked for this salary type and IsCheckLock
            // is set, the method returns without saving or accepting anything, so pending changes
            // stay in the DataSet.
            if (Pr_Sa_Lock.Check_LockData(GARRERIAMain, Day_Start, Pr_Sa_Lock_Type.PR_SALARY + TypeData)&&IsCheckLock)
            {
                return;
            }
            // EndEdit commits in-progress edits so their RowState is current before the loop reads
            // it.
            EndEdit();
            CheckBusinessRules();
            string sql = string.Empty;
            # region DELETE
            // The 1=2 filter returns no rows, so bulkInsertTable gets only the table's schema;
            // keyed by ID, it rejects two copied rows with the same ID.
            string a = "Select * From " + TableName + " where 1=2";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(a);
            DataTable bulkInsertTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);
            bulkInsertTable.PrimaryKey = new DataColumn[1] { bulkInsertTable.Columns["ID"] };
            // Deletion stamps use the server clock rather than the client's.
            DateTime dateTimeServer = Functions.GetDateTimeServer(GARRERIAMain);

            IEnumerator rowEnumerator = DataTable.Rows.GetEnumerator();
            try
            {
                while (rowEnumerator.MoveNext())
                {
                    DataRow sourceRow = (DataRow)rowEnumerator.Current;
                    // A removed row exposes its ID only through the Original version; IDs are
                    // joined as, for example, 12,15, with the trailing comma trimmed later.
                    if (sourceRow.RowState == DataRowState.Deleted)
                    {
                        sql = sql + sourceRow["ID", DataRowVersion.Original].ToString() + ",";
                    }
                    else if (Convert.ToInt16(sourceRow["IsDeleted"]) == 1)
                    {
                        // IsDeleted must not be null here or Convert.ToInt16 throws. A modified
                        // flagged row has its stored ID queued for the delete UPDATE and gets the
                        // deletion time and a user, IP and machine stamp.
                        if (sourceRow.RowState == DataRowState.Modified)
                        {
                            sql = sql + sourceRow["ID"].ToString() + ",";
                            sourceRow["DeletedTime"] = dateTimeServer;
                            string sData = string.Concat(GARRERIAMain.UserInfo.UserID, " - ", GARRERIAMain.UserInfo.ClientIP, " - ", GARRERIAMain.UserInfo.ClientMachineName);
                            // A stamp of, say, 62 characters keeps only its first 50.
                            sourceRow["DeleteBy"] = (sData.Length > 50) ? sData.Substring(0, 50) : sData;
                        }
                        // Added or modified flagged rows are copied by the destination schema's
                        // column names, so the source must have each of them; the copy is taken
                        // before IsDeleted is reset, so it keeps the row's values at that moment.
                        if (sourceRow.RowState == DataRowState.Added || sourceRow.RowState == DataRowState.Modified)
                        {
                            DataRow copyRow = bulkInsertTable.NewRow();
                            IEnumerator columnEnumerator = bulkInsertTable.Columns.GetEnumerator();
                            try
                            {
                                while (columnEnumerator.MoveNext())
                                {
                                    DataColumn column = (DataColumn)columnEnumerator.Current;
                                    copyRow[column.ColumnName] = sourceRow[column.ColumnName];
                                }
                            }
                            finally
                            {
                                IDisposable columnEnumeratorDisposable = columnEnumerator as IDisposable;
                                if (columnEnumeratorDisposable != null)
                                {
                                    columnEnumeratorDisposable.Dispose();
                                }
                            }
                            bulkInsertTable.Rows.Add(copyRow);
                            // Afterwards the in-memory row shows IsDeleted=0.
                            sourceRow["IsDeleted"] = 0;
                            sourceRow.EndEdit();
                        }
                    }
                }
            }
            finally
            {
                IDisposable rowEnumeratorDisposable = rowEnumerator as IDisposable;
                if (rowEnumeratorDisposable != null)
                {
                    rowEnumeratorDisposable.Dispose();
                }
            }
            #endregion
            if (GARRERIAMain.DbMain.WorkingMode == 0)
            {
                try
                {
                    using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(GARRERIAMain.DbMain.GetConnectionString()))
                    {
                        sqlConnection.Open();
                        using (System.Data.SqlClient.SqlTransaction sqlTran = sqlConnection.BeginTransaction())
                        {
                            try
                            {
                                // With no IDs collected the UPDATE is skipped, since an empty IN
                                // () list is invalid SQL.
                                if (sql != string.Empty)
                                {
                                    // For example, sql "12,15," becomes IN (12,15).
                                    a = "UPDATE " + TableName + " Set IsDeleted=1,DeleteTime=GetDate() WHERE ID in (" + sql.TrimEnd(',') + ")";
                                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(a, sqlConnection))
                                    {
                                        cmd.Transaction = sqlTran;
                                        int re = cmd.ExecuteNonQuery();
                                    }
                                }
                                // The bulk copy shares the transaction, so the delete stamps and
                                // the inserted copies commit or roll back together.
                                using (System.Data.SqlClient.SqlBulkCopy bulk = new System.Data.SqlClient.SqlBulkCopy(sqlConnection, System.Data.SqlClient.SqlBulkCopyOptions.Default, sqlTran))
                                {
                                    bulk.DestinationTableName = TableName;
                                    bulk.WriteToServer(bulkInsertTable);
                                }
                                sqlTran.Commit();
                                // AcceptChanges runs only after Commit, so a failure leaves
                                // RowStates pending and the same save can be retried.
                                DataSet.AcceptChanges();
                            }
                            catch (Exception e)
                            {
                                // After rollback the error goes to the outer catch, which logs it
                                // and throws again.
                                sqlTran.Rollback();
                                throw e;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExceptionManager.SaveLogError("Update_ChamCong_Main", ex);
                    throw ex;
                }
            }
            else
            {
                // Other modes let UpdateDataSet apply each row by its RowState through generated
                // commands built with ExcludedFieldList and IdField; afterwards only this table's
                // changes are accepted.
                int re = GARRERIAMain.DbMain.UpdateDataSet(DataSet, TableName, GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList), GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList), GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField), UpdateBehavior.Standard);
                DataSet.Tables[TableName].AcceptChanges();
            }
        }
    }
}
